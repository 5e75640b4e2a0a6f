namespace GoogleMobileAds
{
    using Android;
    using Common;

    /// <summary>
    /// Class declaration for Google mobile Ads Client Factory class on Android platform.
    /// </summary>
    internal class GoogleMobileAdsClientFactory
    {
        /// <summary>
        /// Returns an IGoogleMobileAdsBannerClient instance for android platform.
        /// </summary>
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {
            return new AndroidBannerClient(listener);
        }

        /// <summary>
        /// Like the banner method, this returns a new Android client on every call, bound to the
        /// given listener; nothing is cached or shared.
        /// </summary>
        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
        {
            return new AndroidInterstitialClient(listener);
        }

    }
}
