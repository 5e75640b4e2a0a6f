/// <summary>
/// Alle Aufzählungen des Spiels. Difficulty und GameMode werden zu int gecastet (Optionsdaten,
/// Highscores), ihre Reihenfolge ist also Teil der gespeicherten Daten.
/// </summary>

public enum Difficulty {veryEasy, easy, normal, hard, veryHard}

public enum GameMode {Same, Change, GoldRush, Crazy}

public enum Vergleich {kleiner, kleinerGleich, gleich, größer, größerGleich}

public enum Locale {en, de}

/// <summary>
/// VRAse steht vorn: OptionData speichert die Wahl nicht, nach dem Laden gilt der Standardwert.
/// </summary>
public enum VRCameraIDEnum {VRAse, Durovis}

public enum ButtonStateEnum {None, PressedEnter, PressedStay, PressedEnd}

public enum StickAxis {XAndY, X, Y}

public enum LAIntentEnum
{
	SetUseVRToTrue,
	SetUseVRToFalse,
	Hauptmenu_StartGame,
	Hauptmenu_Option,
	Hauptmenu_HighScore,
	Hauptmenu_EndGame,
	Hauptmenu_Calibrate,
	Option_ChangeDiff,
	Option_ChangeGameMode,
	Option_ToogleCrosshairs,
	Option_ToogleLowQuality,
	Option_OpticMode,
	Option_BackToMainMenu,
	Option_ToogleNonVRControllerKind,
	Option_AppStart,
	HighScore_DiffUp,
	HighScore_DiffDown,
	HighScore_ModeUp,
	HighScore_ModeDown,
	HighScore2_DiffUp,
	HighScore2_DiffDown,
	HighScore2_ModeUp,
	HighScore2_ModeDown
}

public enum LAMenuSliderAxisEnum {Z, MinZ, MinX}

public enum MenuSliderIntentEnum {NonVRControllStickSensitivity, IDP}

public enum TextManipulatorEnum
{
	Highscore_Difficulty,
	GameMode,
	Fadenkreuz,
	NonVRStickSensitivity,
	NonVRControllerKind,
	LowQuality,
	MainMenu_StartGame,
	MainMenu_Options,
	MainMenu_HighScore,
	MainMenu_EndGame,
	Option_MainMenu,
	Option_OpticMode,
	Ingame_Difficulty,
	Option_IPD,
	Highscore_StartAgain,
	MainMenu_Calibrate,
	Option_Appstart,
	Calibrate_Text
}

public enum StartUpTextEnum
{
	Difficulty,
	ExplanationGameMode,
	Option_GameSettings,
	Option_NonVRSettings,
	Option_ProSettings,
	WalkTutorial,
	JumpTutorial,
	CrouchTutorial
}

public enum StartUpMaterialEnum {WalkTutorial, JumpTutorial, CrouchTutorial}

public enum ToBeManipulationEnum {IsNotAdVersion, UseDurovis}

public enum LookEnterReaktionen {HighLight, HighLightGrow, GrowCoroutine, SpinClockwise, SpinClockwiseHighlight, Hover}

public enum LookOverReaktionen {ShowName}

public enum LookClickReaktionen {HeritageEvent, HeritageUpdate, ChildEvent, ChildrenEvent}

public enum LookExitReaktionen {EndHighlight, EndHighlightShrink, ShrinkCoroutine, SpinClockwiseBack, SpinClockwiseBackEndHighlight, EndHover}

public enum LookParentCoroutines {Grow, Shrink, Spin, SpinBack}

/// <summary>
/// OptionData.NonVRControllKind ist ein int (0 Bewegung, 1 Stick, 2 Pad); die Maus liegt außerhalb
/// und wird darum nie gewählt.
/// </summary>
public static class NonVRControllType
{
	public const int Mouse = -1;
}
