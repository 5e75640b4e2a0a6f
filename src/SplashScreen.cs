using UnityEngine;

/// <summary>
/// Shows one full-screen texture that fades over splashTime seconds per screen, repeats for
/// splashScreensCount screens, then loads the level with build index levelTo.
/// </summary>
public class SplashScreen : MonoBehaviour 
{
    [HideInInspector]
    public int CurrentSplashScreen = 1;
    public float fadeSpeed = 0.2f;
    public float splashTime = 4;
    public int drawDepth = -1000;//render depth
    private float alpha = 1;
    /// <summary>
    /// -1 lowers alpha and 1 raises it. Because alpha starts at 1, the texture first becomes more
    /// transparent.
    /// </summary>
    private int fadeDir = -1;//fade in first
    public int splashScreensCount = 1;

    public Texture2D fadeTexture;
    public int levelTo;
    Color color ;
    float startTime;

    // Use this for initialization
    void Start()
    {
        startTime = Time.time;
    }//Start

    void OnGUI()
    {
        //use fadeDir to set visibility
        //fade in (fadeDir == -1) or fade out (fadeDir == 1)
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        // Clamping keeps alpha in 0..1. Without it, alpha would keep drifting while it waits at an
        // end of the fade.
        alpha = Mathf.Clamp01(alpha);

        // Only alpha is replaced. The rest of the current GUI tint is kept.
        color = GUI.color;
        color.a = alpha;
        GUI.color = color;

        //Update depth so that image is always on top : put a large number;
        GUI.depth = drawDepth;

        //Draw image texture
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);

        

        // Halfway through each screen the fade turns around. With fadeSpeed 0.2 and splashTime 4,
        // alpha goes 1 → 0.6 over 2 s, then back up to 1.
        if (ElapsedTime() >= splashTime/2)
            if (fadeDir == -1)
                fadeDir = 1;
                    
        if (ElapsedTime() >= splashTime)
            {
                // CurrentSplashScreen starts at 1, so with a count of 1 the level loads after the
                // first screen.
                if (CurrentSplashScreen >= splashScreensCount)
                {
                    Application.LoadLevel(levelTo);
                }
                else
                {
                    // Restarting the timer and the fade starts the next screen's cycle.
                    startTime = Time.time;
                    fadeDir = -1;
                    CurrentSplashScreen++;
                }
            }
    }//OnGUI
    //Utilities

    float ElapsedTime()//Return the time span elapsed since we start displaying the splash screen
    {
        return Time.time - startTime;
    }//ElapsedTime 
    //Utilities

}//class
