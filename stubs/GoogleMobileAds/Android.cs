// Stand-in for the Google Mobile Ads plug-in for Unity (GoogleMobileAds.Android) and the ad
// service behind it, not the plug-in itself: no ads are fetched. A load is answered at once as
// AdService says (loaded, failed for want of network, or never); showing an ad writes a log line.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
    /// <summary>
    /// The ad service's state; tests and the example set it before the ads are loaded.
    /// </summary>
    public static class AdService
    {
        /// <summary>The plug-in's reason text for a load without network.</summary>
        public const string NetworkErrorMessage = "Network Error";

        /// <summary>Every load fails with NetworkErrorMessage.</summary>
        public static bool NoConnection;

        /// <summary>A load neither loads nor fails (the service never answers).</summary>
        public static bool NoAnswer;

        /// <summary>Answers a load; true when it loaded.</summary>
        internal static bool Answer(IAdListener listener)
        {
            if (NoAnswer)
            {
                return false;
            }
            if (NoConnection)
            {
                listener.FireAdFailedToLoad(NetworkErrorMessage);
                return false;
            }
            listener.FireAdLoaded();
            return true;
        }
    }

    public class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        private IAdListener listener;

        public AndroidBannerClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void LoadAd()
        {
            AdService.Answer(listener);
        }

        public void ShowBannerView()
        {
            UnityEngine.Debug.Log("Ad service: banner shown");
        }
    }

    public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        private IAdListener listener;
        private bool loaded;

        public AndroidInterstitialClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void LoadAd()
        {
            loaded = AdService.Answer(listener);
        }

        public void ShowInterstitial()
        {
            if (loaded)
            {
                UnityEngine.Debug.Log("Ad service: interstitial shown");
            }
        }
    }
}
