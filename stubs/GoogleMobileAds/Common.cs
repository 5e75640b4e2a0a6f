// Stand-in for the Google Mobile Ads plug-in for Unity (GoogleMobileAds.Common), not the plug-in
// itself: the interfaces between the ads and their platform clients, members in use only.
namespace GoogleMobileAds.Common
{
    /// <summary>
    /// How a client answers a load.
    /// </summary>
    public interface IAdListener
    {
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
    }

    public interface IGoogleMobileAdsBannerClient
    {
        void LoadAd();
        void ShowBannerView();
    }

    public interface IGoogleMobileAdsInterstitialClient
    {
        void LoadAd();
        void ShowInterstitial();
    }
}
