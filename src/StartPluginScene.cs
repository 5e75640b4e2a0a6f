/*
 * Shows two image buttons for choosing a VR camera plugin, under a title image picked by the
 * German or English locale. When either button reports PressedOnce, the choice is written to the
 * shared options data and the StartSceneNew scene is loaded.
 */
using UnityEngine;

	public class StartPluginScene : MonoBehaviour {

    private Texture2D texture
    {
        get
        {
            if (Val_String.locale == Locale.de)
                return Texture_de;
            else
                return Texture_en;
        }
    }

    public Texture2D Durovis;
    public Texture2D VRAse;

    public Texture2D Texture_en;
    public Texture2D Texture_de;


    private GUIButton buttonDurovis;
    private GUIButton buttonAse;

    void Start()
    {
        // Layout in eighths of the screen: each button is a quarter wide and three quarters tall,
        // starting 2/8 down, so it reaches the bottom edge. On 800x480 the left one is Rect(100,
        // 120, 200, 360).
        buttonDurovis = new GUIButton( new Rect(Screen.width / 8, 2 * Screen.height / 8, Screen.width / 4, 3 * Screen.height / 4),  Durovis);
        buttonAse = new GUIButton(new Rect(5 * Screen.width / 8, 2 * Screen.height / 8, Screen.width / 4, 3 * Screen.height / 4), VRAse);
    }

    void Update()
    {
        buttonDurovis.Update();
        buttonAse.Update();

        if (buttonDurovis.PressedOnce)
        {
            World.optionsData.ChosenVRCameraID= VRCameraIDEnum.Durovis;
            Application.LoadLevel("StartSceneNew");
        }

        if (buttonAse.PressedOnce)
        {
            World.optionsData.ChosenVRCameraID= VRCameraIDEnum.VRAse;
            Application.LoadLevel("StartSceneNew");
        }
      
    }

    void OnGUI()
    {
        buttonDurovis.Draw();
        buttonAse.Draw();
       
        GUI.DrawTexture(new Rect(Screen.width / 4, 1 * Screen.height / 16, Screen.width / 2, Screen.height / 6), texture);
    }
}
