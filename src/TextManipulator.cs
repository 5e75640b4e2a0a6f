using UnityEngine;

/// <summary>
/// Manipulates some textmesh
/// </summary>
[RequireComponent(typeof(TextMesh))]
public class TextManipulator :MonoBehaviour
{
    /// <summary>
    /// To kind of text is to write
    /// </summary>
    private TextMesh text;

    /// <summary>
    /// The kind of Text, what should be written into the TextMesh
    /// </summary>
    public TextManipulatorEnum enu;

    /// <summary>
    /// Used only by Ingame_Difficulty, as the index of the difficulty name to show.
    /// </summary>
    public int ModifierInt;

    /// <summary>
    /// happens on start
    /// </summary>
    void Start()
    {
        // Cached once because Update reads it every frame.
        text = this.GetComponent<TextMesh>();

    }

    /// <summary>
    /// Changes the text every update
    /// </summary>
    void Update()
    {
        // Only one kind matches, so the independent ifs above the else chain and the chain itself
        // never both write state in one frame.
        bool isRendering = true;
        string state = string.Empty;

        // Text of the Highscore difficulty
        if (enu == TextManipulatorEnum.Highscore_Difficulty)
        {
            isRendering = true;
            // Schwierigkeitsgrad is used directly as an index, so it must lie within the
            // difficulty names or the lookup throws.
            state = (Val_String.getOptionsDifficulty() + " : \n" + Val_String.getDifficulty()[World.optionsData.Schwierigkeitsgrad]);
        }

        //Text of Gamemode
        if (enu == TextManipulatorEnum.GameMode)
        {
            isRendering = true;
            state = (Val_String.getOptionsMode() + " : \n" + Val_String.getGameMode()[World.optionsData.GameMode]);
        }

        //Text of crosshairs
        if (enu == TextManipulatorEnum.Fadenkreuz)
        {
            isRendering = true;
            state = (Val_String.getCrosshairs(World.optionsData.FadenkreuzActivated));

        }

        //Text of the sensitivity of non-VR controller
        if (enu == TextManipulatorEnum.NonVRStickSensitivity)
        {
            isRendering = true;
            // "{0:0.}" rounds to a whole number, so a sensitivity of 0.756 shows as "76%".
            state = (Val_String.getSensitivityString() + " : " + string.Format("{0:0.}", World.optionsData.NonVRControllStickSensitivity * 100) + "%");
        }

        //Type of the non-VR controller
        if (enu == TextManipulatorEnum.NonVRControllerKind)
        {
            isRendering = true;
            state = (Val_String.getInputString() + " : " + Val_String.getNonVRController()[World.optionsData.NonVRControllKind]);
        }

        //Text of graphics
        if (enu == TextManipulatorEnum.LowQuality)
        {
            isRendering = true;
            state = (Val_String.getOptionsLowQuality() + " : " + Val_String.getBool(World.optionsData.LowQualityActivated));

        }

        //Text of the menu start
        if (enu == TextManipulatorEnum.MainMenu_StartGame)
        {
            isRendering = true;
            state = (Val_String.getMainMenuStartGame());
        }
        else if (enu == TextManipulatorEnum.MainMenu_Options)
        {
            //state of the menu options
            isRendering = true;
            state = (Val_String.getMainMenuOptions());
        }
        else if (enu == TextManipulatorEnum.MainMenu_HighScore)
        {
            //state of the menu highscore
            isRendering = true;
            state = (Val_String.getMainMenuHighScores());
        }
        else if (enu == TextManipulatorEnum.MainMenu_EndGame)
        {
            //state of the menu end
            isRendering = true;
            state = (Val_String.getMainMenuEndGame());
        }
        else if (enu == TextManipulatorEnum.Option_MainMenu)
        {
            //state of the option main menu
            isRendering = true;
            state = (Val_String.getOptionsMainMenu());
        }
        else if (enu == TextManipulatorEnum.Option_OpticMode)
        {
            //state of the optic mode
            isRendering = true;
            state = (Val_String.getOptionOpticModeText()[World.optionsData.OpticMode]);
        }
        else if (enu == TextManipulatorEnum.Ingame_Difficulty)
        {
            //Difficulty of the world generation
            isRendering = true;
            // ModifierInt is set per instance and must be a valid index into the difficulty names.
            state = (Val_String.getDifficulty()[ModifierInt]);

        }
        else if (enu == TextManipulatorEnum.Option_IPD)
        {
            //IPD of the cameras
            isRendering = true;
            // The stored value is scaled by 2000 and shown with one decimal, so 0.032 shows as
            // "64.0 m m".
            state = ("I P D:   " + string.Format("{0:0.0}", World.optionsData.IPD * 2000) + " m m");
        }
        else if (enu == TextManipulatorEnum.Highscore_StartAgain)
        {
            //state of the start again button on highscore menu
            isRendering = true;
            state = (Val_String.getStartAgain());
        }
        else if (enu == TextManipulatorEnum.MainMenu_Calibrate)
        {
            //state of the calibrage button in main menu
            isRendering = true;
            state = (Val_String.getMainMenuCalibrate());
        }
        else if (enu == TextManipulatorEnum.Option_Appstart)
        {
            isRendering = true;
            state = ("A P P S T A R T : " + Val_String.getOptionAppStart()[World.optionsData.AppStart]);
        }
        else if (enu == TextManipulatorEnum.Calibrate_Text)
        {
            //text of the calibration scene
            isRendering = true;
            state = (Val_String.getCalibrationscene());
        }


        // A kind that matches no branch still reaches here with an empty state, so the label is
        // cleared every frame instead of keeping its text.
        if (isRendering && text != null)
        {
            text.text = state;
            isRendering = false;
        }
    }
}
