/*
 * Start screen asking for VR or non-VR play: two buttons sit under a locale-chosen title image.
 * Pressing either stores UseVR in the shared options and loads the Mainmenu scene.
 */
using UnityEngine;

public class StartScene : MonoBehaviour {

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

    public Texture2D NoVR;
    public Texture2D VR;

    public Texture2D Texture_en;
    public Texture2D Texture_de;


    private GUIButton buttonNonVR;
    private GUIButton buttonVR;

    void Start()
    {
        buttonVR = new GUIButton( new Rect(Screen.width / 8, 3 * Screen.height / 8, Screen.width / 4, Screen.height / 2),  VR);
        buttonNonVR = new GUIButton(new Rect(5 * Screen.width / 8, 3 * Screen.height / 8, Screen.width / 4, Screen.height / 2), NoVR);
    }

    void Update()
    {
        buttonNonVR.Update();
        buttonVR.Update();

        // Uses Pressed rather than PressedOnce, so the scene change is requested as soon as the
        // button counts as pressed. If both buttons are pressed in one frame, the non-VR check
        // runs last and sets UseVR last.
        if (buttonVR.Pressed)
        {
            World.optionsData.UseVR = true;
            Application.LoadLevel("Mainmenu");
        }
        if (buttonNonVR.Pressed)
        {
            World.optionsData.UseVR = false;
            Application.LoadLevel("Mainmenu");
        }
      
    }

    void OnGUI()
    {
        buttonNonVR.Draw();
        buttonVR.Draw();
       
        GUI.DrawTexture(new Rect(Screen.width / 4, 1 * Screen.height / 16, Screen.width / 2, Screen.height / 6), texture);
    }
}
