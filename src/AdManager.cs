using System;
using GoogleMobileAds.Api;

/// <summary>
/// Loads the two banners and the interstitial through the ad plug-in. World creates it once per
/// app run (AdVersion); the ad screen reads what came back.
/// </summary>
public class AdManager
{
    // The plug-in's reason text for a load that failed for want of network.
    private const string NetworkErrorMessage = "Network Error";

    public BannerView[] bannerViews = new BannerView[2];
    public bool[] BannerLoaded = new bool[2];
    public bool NetworkException;
    /// <summary>
    /// Set by the ad screen when the ads took too long; it then stops waiting for them.
    /// </summary>
    public bool UnidentifiedException;

    private InterstitialAd interstitial;

    public AdManager()
    {
        for (int i = 0; i < bannerViews.Length; i++)
        {
            bannerViews[i] = new BannerView();
            bannerViews[i].AdLoaded += HandleBannerLoaded;
            bannerViews[i].AdFailedToLoad += HandleAdFailedToLoad;
            bannerViews[i].LoadAd();
        }
        interstitial = new InterstitialAd();
        interstitial.AdFailedToLoad += HandleAdFailedToLoad;
        interstitial.LoadAd();
    }

    public void ShowInterstitial()
    {
        interstitial.Show();
    }

    private void HandleBannerLoaded(object sender, EventArgs args)
    {
        BannerLoaded[Array.IndexOf(bannerViews, sender)] = true;
    }

    private void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // Other failures (no fill, ...) leave the banner unloaded; the ad screen's time-out covers them.
        if (args.Message == NetworkErrorMessage)
        {
            NetworkException = true;
        }
    }
}
