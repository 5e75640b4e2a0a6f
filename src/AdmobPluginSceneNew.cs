/*
 * Shows two banner ads and waits for both to load, drawing a loading image and then a
 * still-loading image, before offering two image buttons for picking a VR camera. Picking one
 * stores the choice in World.optionsData, shows an interstitial and loads StartSceneNew shortly
 * after. All ad state lives on the shared World.adManager. A network failure draws a no-connection
 * screen and quits the app ten seconds later. If the banners are not loaded within ten seconds,
 * UnidentifiedException is set and the buttons appear without ads. Update and OnGUI branch the
 * same way, so what is drawn matches what is handled.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobPluginSceneNew : MonoBehaviour
{

    public Texture2D Durovis;
    public Texture2D VRAse;

    public Texture2D Texture_en;
    public Texture2D Texture_de;
    public Texture2D No_Connection_en;
    public Texture2D No_Connection_de;
    public Texture2D LoadAd_en;
    public Texture2D LoadAd_de;
    public Texture2D StillLoadAd_en;
    public Texture2D StillLoadAd_de;

    /// <summary>
    /// Seconds of waiting after which the still-loading image replaces the loading image; it must
    /// stay below UnidentifiedExceptionTime or that image never shows.
    /// </summary>
    private float SlowTimeBorder = 5.0f;
    /// <summary>
    /// Seconds without both banners loaded before the wait is abandoned.
    /// </summary>
    private float UnidentifiedExceptionTime = 10.0f;
    private bool showAd;
    private bool clickedOption;
    private bool callClosed;
    /// <summary>
    /// Seconds spent waiting for banners; this class never resets it.
    /// </summary>
    private float SlowTime;
    private GUIButton buttonDurovis;
    private GUIButton buttonAse;

    private bool NetworkException { get { return World.adManager.NetworkException; } }
    /// <summary>
    /// Stored on the shared ad manager, so setting it changes what any other reader of
    /// World.adManager sees.
    /// </summary>
    public bool UnidentifiedException
    {
        get
        {
            return World.adManager.UnidentifiedException;
        }
        set
        {
            World.adManager.UnidentifiedException = value;
        }
    }
    private bool[] BannerLoaded { get { return World.adManager.BannerLoaded; } }

    /// <summary>
    /// The German texture is used only for Locale.de; every other locale gets English.
    /// </summary>
    private Texture2D texture
    {
        get {
            if (Val_String.locale == Locale.de)
                return Texture_de;
            return Texture_en;
        }
    }
    private Texture2D No_Connection
    {
        get
        {
            if (Val_String.locale == Locale.de)
                return No_Connection_de;
            return No_Connection_en;
        }
    }
    private Texture2D LoadAd
    {
        get
        {
            if (Val_String.locale == Locale.de)
                return LoadAd_de;
            return LoadAd_en;
        }
    }
    private Texture2D StillLoadAd
    {
        get
        {
            if (Val_String.locale == Locale.de)
                return StillLoadAd_de;
            return StillLoadAd_en;
        }
    }



    private bool AdLoaded
    {
        // BannerLoaded needs at least two entries.
        get { return BannerLoaded[0] && BannerLoaded[1]; }
    }

    void Start()
    {
        // Each button is a quarter of the width and three quarters of the height, starting a
        // quarter down; on an 800 px screen the buttons start at x 100 and x 500, each 200 wide.
        buttonDurovis = new GUIButton(new Rect(Screen.width / 8, 2 * Screen.height / 8, Screen.width / 4, 3 * Screen.height / 4), Durovis);
        buttonAse = new GUIButton(new Rect(5 * Screen.width / 8, 2 * Screen.height / 8, Screen.width / 4, 3 * Screen.height / 4), VRAse);
    }

    void Update()
    {
        
        if (!UnidentifiedException)
        {
            if (!showAd)
            {
                // The flag makes both banners get Show called once rather than every frame.
                showAd = true;
                World.adManager.bannerViews[0].Show();
                World.adManager.bannerViews[1].Show();
            }
            if (NetworkException)
            {
                if (!callClosed)
                {
                    // The flag schedules a single quit, ten seconds after the first frame that
                    // sees the network failure.
                    callClosed = true;
                    Invoke("CallApp", 10f);
                }

                
                return;
            }
            if (!AdLoaded)
            {
                // With the 5 and 10 second limits, the loading image shows for 0–5 s, the
                // still-loading image for 5–10 s, and the buttons after that.
                SlowTime += Time.deltaTime;

                if (SlowTime >= UnidentifiedExceptionTime)
                {
                    // From here on the ad checks are skipped in both Update and OnGUI.
                    UnidentifiedException = true;
                }


                return;
            }   }

        buttonDurovis.Update();
        buttonAse.Update();

        if (buttonDurovis.PressedOnce)
        {
            World.optionsData.ChosenVRCameraID = VRCameraIDEnum.Durovis;
            ShowInter();
            // The scene load runs 0.05 s after the interstitial request, whether or not the ad has
            // closed.
            Invoke("InterstitialClosedReaction", 0.05f);
        }
        if (buttonAse.PressedOnce)
        {
            World.optionsData.ChosenVRCameraID = VRCameraIDEnum.VRAse;
            ShowInter();
            Invoke("InterstitialClosedReaction", 0.05f);
        }
    }

    void OnGUI()
    {
        if (!UnidentifiedException)
        {
            if (NetworkException)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), No_Connection);
                return;
            }

            if (!AdLoaded)
            {
                
                    if (SlowTime < SlowTimeBorder)
                        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), LoadAd);
                    else
                        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), StillLoadAd);

                
                return;
            }  }



        buttonDurovis.Draw();
        buttonAse.Draw();

        // The title strip is half the width and centred, sits 1/16 of the height from the top, and
        // is 1/6 of the height tall.
        GUI.DrawTexture(new Rect(1 * Screen.width / 4, 1 * Screen.height / 16, Screen.width / 2, Screen.height / 6), texture);
    }

    private void ShowInter()
    {
        World.adManager.ShowInterstitial();
    }

    private void InterstitialClosedReaction()
    {
        Application.LoadLevel("StartSceneNew");
    }

    private void CallApp()
    {
        Application.Quit();
    }

}
