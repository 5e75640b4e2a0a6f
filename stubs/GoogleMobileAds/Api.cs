// Stand-in for the Google Mobile Ads plug-in for Unity (GoogleMobileAds.Api), not the plug-in
// itself: only the members AdManager calls. The clients come from the first commit's
// GoogleMobileAdsClientFactory and answer through IAdListener.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class BannerView : IAdListener
    {
        private IGoogleMobileAdsBannerClient client;

        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

        public BannerView()
        {
            client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
        }

        public void LoadAd()
        {
            client.LoadAd();
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        public void FireAdLoaded()
        {
            if (AdLoaded != null)
            {
                AdLoaded(this, EventArgs.Empty);
            }
        }

        public void FireAdFailedToLoad(string message)
        {
            if (AdFailedToLoad != null)
            {
                AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message });
            }
        }
    }

    public class InterstitialAd : IAdListener
    {
        private IGoogleMobileAdsInterstitialClient client;

        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

        public InterstitialAd()
        {
            client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
        }

        public void LoadAd()
        {
            client.LoadAd();
        }

        /// <summary>
        /// Shows the ad if it has loaded; the client knows.
        /// </summary>
        public void Show()
        {
            client.ShowInterstitial();
        }

        public void FireAdLoaded()
        {
        }

        public void FireAdFailedToLoad(string message)
        {
            if (AdFailedToLoad != null)
            {
                AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message });
            }
        }
    }
}
