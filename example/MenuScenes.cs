/*
 * Builds each scene in code: a scene method calls World(), creates GameObjects, adds the scene's
 * behaviour components and fills their fields with textures from Tex or with text objects. In the
 * 3D menus every clickable item is a 2.4 by 0.8 box on the plane z = 5, in columns up to x = ±3
 * and rows 1.2 apart, with its label on the camera side. The MenuItem overloads chain: the base
 * one makes the box and its LAIntent, the others add a fixed label or a TextManipulator label, and
 * MenuSlider reuses MenuLabel for its bar.
 */
using UnityEngine;

/// <summary>
/// The menu scenes. The 3D menus put the camera rig at the origin looking along +z and their items
/// on a wall five units ahead, none straight ahead, so that a scene does not click anything while
/// the head still faces where the item of the last scene was.
/// </summary>
public static partial class Scenes
{
    static void SplashScreen()
    {
        World();
        // Fields are set after AddComponent, and in Unity AddComponent runs Awake at once, so for
        // this and every scene below only Start or later code may rely on them.
        SplashScreen splash = new GameObject("SplashScreen").AddComponent<SplashScreen>();
        splash.fadeTexture = Tex("fadeTexture");
        splash.levelTo = 1; // AdmobPluginSceneNew
    }

    static void AdmobPluginSceneNew()
    {
        World();
        // Each message comes as an _en and a _de texture; both are handed over and the choice is
        // left to the component.
        AdmobPluginSceneNew screen = new GameObject("AdmobPluginSceneNew").AddComponent<AdmobPluginSceneNew>();
        screen.Durovis = Tex("Durovis");
        screen.VRAse = Tex("VRAse");
        screen.Texture_en = Tex("Texture_en");
        screen.Texture_de = Tex("Texture_de");
        screen.No_Connection_en = Tex("No_Connection_en");
        screen.No_Connection_de = Tex("No_Connection_de");
        screen.LoadAd_en = Tex("LoadAd_en");
        screen.LoadAd_de = Tex("LoadAd_de");
        screen.StillLoadAd_en = Tex("StillLoadAd_en");
        screen.StillLoadAd_de = Tex("StillLoadAd_de");
    }

    static void StartPluginScene()
    {
        World();
        StartPluginScene screen = new GameObject("StartPluginScene").AddComponent<StartPluginScene>();
        screen.Durovis = Tex("Durovis");
        screen.VRAse = Tex("VRAse");
        screen.Texture_en = Tex("Texture_en");
        screen.Texture_de = Tex("Texture_de");
    }

    static void StartSceneNew()
    {
        World();
        StartScene screen = new GameObject("StartScene").AddComponent<StartScene>();
        screen.VR = Tex("VR");
        screen.NoVR = Tex("NoVR");
        screen.Texture_en = Tex("Texture_en");
        screen.Texture_de = Tex("Texture_de");
    }

    static void Mainmenu()
    {
        World();
        CameraController rig = CameraRig(null, Vector3.zero);
        // Made with the rig's transform and the offset (0.5, -0.4, 2), right of and below centre
        // and 2 units ahead; the returned rig is kept only for this.
        MenuArrow arrow = Part("MenuArrow", rig.transform, new Vector3(0.5f, -0.4f, 2), new Vector3(0.2f, 0.1f, 0.01f)).AddComponent<MenuArrow>();
        arrow.gameObject.AddComponent<MeshRenderer>();
        arrow.Rechtshändig = true;
        arrow.WinkelVon = -30;
        arrow.WinkelBis = 30;

        // Rows run from 1.2 down to -2.4. The inner pairs at x = ±1.5 span 0.3 to 2.7 from the
        // centre, and HighScores and Calibrate at x = ±3 span 1.8 to 4.2, so row 0 leaves straight
        // ahead free.
        MenuItem("StartGame", LAIntentEnum.Hauptmenu_StartGame, -1.5f, 1.2f, TextManipulatorEnum.MainMenu_StartGame);
        MenuItem("Options", LAIntentEnum.Hauptmenu_Option, 1.5f, 1.2f, TextManipulatorEnum.MainMenu_Options);
        MenuItem("HighScores", LAIntentEnum.Hauptmenu_HighScore, -3, 0, TextManipulatorEnum.MainMenu_HighScore);
        MenuItem("Calibrate", LAIntentEnum.Hauptmenu_Calibrate, 3, 0, TextManipulatorEnum.MainMenu_Calibrate);
        MenuItem("EndGame", LAIntentEnum.Hauptmenu_EndGame, -1.5f, -1.2f, TextManipulatorEnum.MainMenu_EndGame);
        // Fixed strings here, so these two labels get no TextManipulator.
        MenuItem("VR", LAIntentEnum.SetUseVRToTrue, -1.5f, -2.4f, "V R");
        MenuItem("NoVR", LAIntentEnum.SetUseVRToFalse, 1.5f, -2.4f, "N O   V R");

        // Made with Box, not MenuItem: a 0.6 by 0.6 box facing EndGame across the centre, with an
        // LAQuestionmark in place of an LAIntent.
        LAQuestionmark help = Box("Help", null, new Vector3(1.5f, -1.2f, 5), new Vector3(0.6f, 0.6f, 0.2f)).AddComponent<LAQuestionmark>();
        help.LookAble.ResetAfterClicked = false; // the hint stays up until the look leaves
        // Text and image start inactive so that neither shows at scene start; LAQuestionmark gets
        // them through its text and texture fields.
        help.text = Text("HelpText", help.transform, new Vector3(0, 2, -1), "Look at an item for two seconds to choose it.");
        help.text.gameObject.SetActive(false);
        help.texture = Part("HelpImage", help.transform, Vector3.zero, Vector3.one).AddComponent<GUITexture>();
        help.texture.texture = Tex("HelpImage");
        help.texture.gameObject.SetActive(false);

        // Above the top row at y = 2.6; it carries a ToBeManipulation with UseDurovis, not an
        // LAIntent.
        Box("DurovisLogo", null, new Vector3(0, 2.6f, 5), new Vector3(1, 0.5f, 0.1f)).AddComponent<ToBeManipulation>().intent = ToBeManipulationEnum.UseDurovis;
    }

    static void OptionScene()
    {
        World();
        CameraRig(null, Vector3.zero);
        // Headings at y = 2.4 over the columns x = -3, 0 and 3; the text is left empty and a
        // StartUpText carries the enum.
        Text("GameSettings", null, new Vector3(-3, 2.4f, 5), "").gameObject.AddComponent<StartUpText>().enu = StartUpTextEnum.Option_GameSettings;
        Text("NonVRSettings", null, new Vector3(0, 2.4f, 5), "").gameObject.AddComponent<StartUpText>().enu = StartUpTextEnum.Option_NonVRSettings;
        Text("ProSettings", null, new Vector3(3, 2.4f, 5), "").gameObject.AddComponent<StartUpText>().enu = StartUpTextEnum.Option_ProSettings;
        // At x = -6, left of the first column and level with the Difficulty and GameMode items.
        Text("DifficultyExplanation", null, new Vector3(-6, 1.2f, 5), "").gameObject.AddComponent<StartUpText>().enu = StartUpTextEnum.Difficulty;
        Text("GameModeExplanation", null, new Vector3(-6, 0, 5), "").gameObject.AddComponent<StartUpText>().enu = StartUpTextEnum.ExplanationGameMode;

        // Columns 3 apart with 2.4-wide items leave 0.6 between them; column 0 leaves row 0 empty
        // so that straight ahead is free.
        MenuItem("Difficulty", LAIntentEnum.Option_ChangeDiff, -3, 1.2f, TextManipulatorEnum.Highscore_Difficulty);
        MenuItem("GameMode", LAIntentEnum.Option_ChangeGameMode, -3, 0, TextManipulatorEnum.GameMode);
        MenuItem("Crosshairs", LAIntentEnum.Option_ToogleCrosshairs, -3, -1.2f, TextManipulatorEnum.Fadenkreuz);
        MenuItem("LowQuality", LAIntentEnum.Option_ToogleLowQuality, -3, -2.4f, TextManipulatorEnum.LowQuality);
        MenuItem("ControlKind", LAIntentEnum.Option_ToogleNonVRControllerKind, 0, 1.2f, TextManipulatorEnum.NonVRControllerKind);
        MenuItem("OpticMode", LAIntentEnum.Option_OpticMode, 3, 1.2f, TextManipulatorEnum.Option_OpticMode);
        MenuItem("AppStart", LAIntentEnum.Option_AppStart, 3, -1.2f, TextManipulatorEnum.Option_Appstart);
        MenuItem("MainMenu", LAIntentEnum.Option_BackToMainMenu, 0, -2.4f, TextManipulatorEnum.Option_MainMenu);
        MenuSlider("Sensitivity", MenuSliderIntentEnum.NonVRControllStickSensitivity, 0, -1.2f, TextManipulatorEnum.NonVRStickSensitivity);
        MenuSlider("IPD", MenuSliderIntentEnum.IDP, 3, 0, TextManipulatorEnum.Option_IPD);
    }

    /// <summary>The calibration's text ahead; the calibration loads the main menu once the phone lies still.</summary>
    static void Calibrate()
    {
        World();
        CameraRig(null, Vector3.zero);
        // Straight ahead at (0, 0, 5), the spot the menus keep free; it gets only a
        // TextManipulator, no LAIntent.
        Text("CalibrationText", null, new Vector3(0, 0, 5), "").gameObject.AddComponent<TextManipulator>().enu = TextManipulatorEnum.Calibrate_Text;
        new GameObject("Calibration").AddComponent<Calibration>();
    }

    static void GameOver()
    {
        World();
        CameraRig(null, Vector3.zero);
        HighScoreList list = new GameObject("HighScoreList").AddComponent<HighScoreList>();
        list.DifficultyText = Text("DifficultyText", list.transform, new Vector3(0, 2.4f, 5), "");
        list.GamemodeText = Text("GamemodeText", list.transform, new Vector3(0, 1.2f, 5), "");
        list.BaseScore = Text("BaseScore", list.transform, new Vector3(0, -0.5f, 5), "");
        // The < and > items flank the difficulty row (2.4) and the game-mode row (1.2) at x = ±3.
        MenuItem("DiffDown", LAIntentEnum.HighScore_DiffDown, -3, 2.4f, "<");
        MenuItem("DiffUp", LAIntentEnum.HighScore_DiffUp, 3, 2.4f, ">");
        MenuItem("ModeDown", LAIntentEnum.HighScore_ModeDown, -3, 1.2f, "<");
        MenuItem("ModeUp", LAIntentEnum.HighScore_ModeUp, 3, 1.2f, ">");
    }

    /// <summary>A menu item on the wall five units ahead.</summary>
    static LAIntent MenuItem(string name, LAIntentEnum intent, float x, float y)
    {
        // With x = 3 and y = 0 the box spans x 1.8 to 4.2 and y -0.4 to 0.4; it is returned so the
        // overloads can put a label on it.
        LAIntent item = Box(name, null, new Vector3(x, y, 5), new Vector3(2.4f, 0.8f, 0.2f)).AddComponent<LAIntent>();
        item.intent = intent;
        return item;
    }

    /// <summary>A menu item with its label just in front of it.</summary>
    static void MenuItem(string name, LAIntentEnum intent, float x, float y, TextManipulatorEnum label)
    {
        MenuLabel(MenuItem(name, intent, x, y).transform, label);
    }

    /// <summary>A menu item with a fixed label just in front of it.</summary>
    static void MenuItem(string name, LAIntentEnum intent, float x, float y, string label)
    {
        // Named after the item plus Label and offset by (0, 0, -0.6), toward the camera at the
        // origin.
        Text(name + "Label", MenuItem(name, intent, x, y).transform, new Vector3(0, 0, -0.6f), label);
    }

    static void MenuLabel(Transform item, TextManipulatorEnum label)
    {
        // Same name and offset as the fixed label, but with empty text and a TextManipulator
        // holding the enum; sliders use it too.
        Text(item.name + "Label", item, new Vector3(0, 0, -0.6f), "").gameObject.AddComponent<TextManipulator>().enu = label;
    }

    /// <summary>A bar along x with its handle; the value grows from the right end (MinX) to the left.</summary>
    static void MenuSlider(string name, MenuSliderIntentEnum intent, float x, float y, TextManipulatorEnum label)
    {
        LAMenuSlider slider = Box(name, null, new Vector3(x, y, 5), new Vector3(2.4f, 0.3f, 0.2f)).AddComponent<LAMenuSlider>();
        // Gesamtlenght matches the bar's 2.4 width; change both together.
        slider.axis = LAMenuSliderAxisEnum.MinX;
        slider.Gesamtlenght = 2.4f;
        // The handle starts at the bar's centre and reaches LAMenuSlider through Regler.
        slider.Regler = Part("Regler", slider.transform, Vector3.zero, new Vector3(0.05f, 2, 2)).transform;
        slider.Regler.gameObject.AddComponent<MeshRenderer>();
        slider.gameObject.AddComponent<MenuSliderIntent>().enu = intent;
        MenuLabel(slider.transform, label);
    }
}
