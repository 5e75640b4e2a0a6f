/*
 * Holds every user-facing text as public static English and German fields. Each text or text list
 * has a getter that returns the German field when locale is de and the English one otherwise.
 * Initialisiere sets locale from the device's system language, and World calls it on each level
 * load; until it has run, locale stays en. The array getters return option labels whose positions
 * match the integer values kept in OptionData, so a caller indexes them with the stored setting.
 */
using UnityEngine;

/// <summary>
/// Mehrsprachiges Skript. Die Texte sind je nach builttetem Locale verschieden, damit die Anzeige
/// der Texte basierend auf dem derzeitigen Locale korrekt bestimmt wird.
/// </summary>
public class Val_String 
{
	/// <summary>
	/// This is the default language. Any value other than de makes every getter below fall back to
	/// the en_ field.
	/// </summary>
	public static Locale locale = Locale.en;
	
	/// <summary>
	/// Menu labels put one space between letters and three between words. NoSpaces at the end of
	/// the class turns such a label back into plain words.
	/// </summary>
	public static string en_MainMenu_StartGame = "S T A R T   G A M E";
	public static string en_MainMenu_Options = "O P T I O N S";
	public static string en_MainMenu_HighScores = "H I G H S C O R E S";
	public static string en_MainMenu_EndGame = "E N D   G A M E";
	public static string en_Options_MainMenu = "M A I N   M E N U";
	public static string en_Options_LowQuality = "L O W   Q U A L I T Y";
	public static string en_Options_Mode = "M O D E";
	public static string en_Options_Difficulty = "D I F F I C U L T Y";
	public static string en_Options_SensitivityString = "S E N S I T I V I T Y";
	public static string en_Options_InputString = "I N P U T";
	public static string en_Highscore_StartAgain = "S T A R T   A G A I N";
	/// <summary>
	/// Indexes 0 and 1 match OptionData.OpticMode, whose setter keeps the value in that range.
	/// </summary>
	public static string[] en_Options_OpticMode = new string[] {"S K Y","D U N G E O N"};
	public static string en_Gamescene_Demotime = "Demotimer: ";
	public static string en_Gamescene_Todtime = "You died - Continue: ";
	/// <summary>
	/// The \n sequences are line breaks, so each text carries its own wrapping.
	/// </summary>
	public static string en_Demoscene_text = "Thank you for playing \nthis demo. Please purchase \nthe fullversion!";
	public static string en_Options_GameSettings = "G A M E   S E T T I N G S";
	public static string en_Options_NonVRSettings = "N O   V R   S E T T I N G S";
	public static string en_Options_ProSettings = "P R O   S E T T I N G S";
	
	//Die Texte sind je nach derzeit eingestellter Sprache aus dieser Liste auszulesen
	public static string[] en_difficulty = new string[] {"V E R Y   E A S Y","E A S Y","M E D I U M","H A R D","V E R Y   H A R D"};
	/// <summary>
	/// Four entries in the order of OptionData.GameMode, from 0 for normal to 3 for crazy.
	/// </summary>
	public static string[] en_gameMode = new string[] {"N O R M A L","C H A L L E N G E","D I A M O N D   R U S H", "C R A Z Y"};
	/// <summary>
	/// Index 0 is off and 1 is on; getCrosshairs maps false and true onto these.
	/// </summary>
	public static string[] en_crosshairs = new string[] {"C R O S S H A I R   O F F","C R O S S H A I R   O N"};
	/// <summary>
	/// The index equals OptionData.NonVRControllKind: 0 for move, 1 for stick, 2 for touch pad.
	/// StartUpText uses the same order when it chooses a walk tutorial.
	/// </summary>
	public static string[] en_nonVRController = new string[] {"M O V E   M O B I L E","S T I C K","T O U C H   P A D"};
	
	/// <summary>
	/// Lower-case, unspaced versions of the game mode and difficulty names, in the same order as
	/// en_gameMode and en_difficulty.
	/// </summary>
	public static string[] en_smallGameMode = new string[] {"normal","challenge","diamond rush","crazy"};
	public static string[] en_smallDifficulty = new string[] {"very easy","easy","medium","hard","very hard"};
	
	/// <summary>
	/// StartUpText shows these through getExplanationDifficulty and getExplanationGameMode for its
	/// Difficulty and ExplanationGameMode entries.
	/// </summary>
	public static string en_explanationDifficulty = "Effects \nrunspeed and how dangerous the level is.";
	public static string en_explanationGameMode = "Challenge: \nAfter each stage the game become more difficult.\nDiamont rush: \nThere are many diamonts.";
	
	/// <summary>
	/// Tutorial texts come in VR and non-VR pairs, and StartUpText picks one by OptionData.UseVR.
	/// </summary>
	public static string en_crouchTutorial_VR = "Look down to crouch.\n You'll become smaller and slower.\nLook up again to stand up.";
	public static string en_crouchTutorial_NonVR = "Press crouchbutton to crouch.\n You'll become smaller and slower.\nPress again to stand up.";
	
	/// <summary>
	/// en_walkTutorial is the VR text; the three that follow serve the non-VR control kinds stick,
	/// touchpad and move.
	/// </summary>
	public static string en_walkTutorial = "Look left/right to \ngo left/right.";
	public static string en_walkTutorial_stick = "Press left/right to \ngo left/right.";
	public static string en_walkTutorial_touchpad = "Wipe left/right to \ngo left/right.";
	public static string en_walkTutorial_move = "Spin mobile left/right\nto go left/right.";
	
	public static string en_jumpTutorial_VR = "Look up to jump.\n";
	public static string en_jumpTutorial_NonVR = "Press jumpbutton to jump.";
	
	/// <summary>
	/// Each single-text getter compares locale with de only, so the English field is returned for
	/// en and for any other Locale value.
	/// </summary>
	public static string getExplanationDifficulty () {if (locale == Locale.de) return de_explanationDifficulty; return en_explanationDifficulty;}//getExplanationDifficulty
	public static string getExplanationGameMode() {if (locale == Locale.de) return de_explanationGameMode; return en_explanationGameMode;}
	public static string getJumpTutorialVR() {if (locale == Locale.de) return de_jumpTutorial_VR; return en_jumpTutorial_VR;}//getJumpTutorialVR
	public static string getJumpTutorialNonVR() {if (locale == Locale.de) return de_jumpTutorial_NonVR; return en_jumpTutorial_NonVR;}//getJumpTutorialNonVR
	public static string getCrouchTutorialVR() {if (locale == Locale.de) return de_crouchTutorial_VR; return en_crouchTutorial_VR;}//getCrouchTutorialVR
	public static string getCrouchTutorialNonVR() {if (locale == Locale.de) return de_crouchTutorial_NonVR; return en_crouchTutorial_NonVR;}//getCrouchTutorialNonVR
	public static string getWalkTutorial() {if (locale == Locale.de) return de_walkTutorial; return en_walkTutorial;}//getWalkTutorial
	public static string getWalkTutorialStick() {if (locale == Locale.de) return de_walkTutorial_stick; return en_walkTutorial_stick;}//getWalkTutorialStick
	public static string getWalkTutorialMove() {if (locale == Locale.de) return de_walkTutorial_move; return en_walkTutorial_move;}//getWalkTutorialMove
	public static string getWalkTutorialPad() {if (locale == Locale.de) return de_walkTutorial_touchpad; return en_walkTutorial_touchpad;}//getWalkTutorialPad
	
	/// <summary>
	/// Four achievement names, read by position together with en_achievmentDescription.
	/// getAchievmentsName and getAchievmentsDescription choose between these and the de_ arrays.
	/// </summary>
	public static string[] en_achievmentName = new string[] 
	{"2 Stage------",
	 "20 Stage-----",
	 "200 Stage----",
	 "2000 Stage---"};
	/// <summary>
	/// Must keep the same length and order as en_achievmentName, so that one index names and
	/// describes the same achievement.
	/// </summary>
	public static string[] en_achievmentDescription = new string[] 
	{"aksdnalsdnkasnd",
	 "aks1ldalksdmklam",
	 "okmdfklnödfasdkjn",
	 "asdö"};
	
	/// <summary>
	/// Five entries, for indexes 0 to 4 as kept by the OptionData.Schwierigkeitsgrad setter. The
	/// German arrays mirror the English ones in length and order, so one index works in both
	/// languages.
	/// </summary>
	public static string[] de_difficulty = new string[] {"S E H R   E I N F A C H","L E I C H T","M I T T E L","S C H W E R","S E H R   S C H W E R"};
	public static string[] de_crosshairs = new string[] {"F A D E N K R E U Z   A U S","F A D E N K R E U Z   A N"};
	public static string[] de_gameMode = new string[] {"N O R M A L","H E R A U S F O R D E R U N G","D I A M A N T E N R E G E N", "V E R R Ü C K T"};
	/// <summary>
	/// Same order as en_nonVRController, so NonVRControllKind indexes both.
	/// </summary>
	public static string[] de_nonVRController = new string[] {"B E W E G U N G","S T I C K","T O U C H   P A D"};
	
	public static string de_explanationDifficulty = "Beeinflusst Laufgeschwindigkeit\n und wie gefährlich das Level ist.";
	public static string de_explanationGameMode = "Herausforderung: \nNach jeder Stage wird das Spiel schwieriger.\nDiamantenregen: \nSpiele das Spiel mit unbeschreiblich vielen Diamanten.";
	
	public static string[] de_smallGameMode = new string[] {"Normal","Herausforderung","Diamantenregen","Verrückt"};
	public static string[] de_smallDifficulty = new string[] {"Sehr einfach","Einfach","Mittel","Schwer","Sehr schwer"};
	
	public static string de_MainMenu_StartGame = "S P I E L   S T A R T E N";
	public static string de_MainMenu_Options = "O P T I O N E N";
	public static string de_MainMenu_HighScores = "H I G H S C O R E S";
	public static string de_MainMenu_EndGame = "S P I E L   V E R L A S S E N";
	public static string de_Options_MainMenu = "H A U P T M E N Ü";
	public static string de_Options_LowQuality = "N I E D R I G E   Q U A L I T Ä T";
	public static string de_Options_Mode = "M O D U S";
	public static string de_Options_Difficulty = "S C H W I E R I G K E I T S G R A D";
	public static string de_Options_SensitivityString = "S E N S I T I V I T Ä T";
	public static string de_Options_InputString = "E I N G A B E";
	public static string[] de_Options_OpticMode = new string[] {"H I M M E L","D U N G E O N"};
	public static string de_Highscore_StartAgain = "N E U S T A R T";
	public static string de_Gamescene_Demotime = "Demozeit: ";
	public static string de_Gamescene_Todtime = "Du bist gestorben - Weiter in: ";
	public static string de_Demoscene_text = "Vielen Dank, dass du diese \nDemoversion gespielt hast. \nWenn es dir gefallen hat, \nkaufe dir die Vollversion.";
	public static string de_Options_GameSettings = "E I N S T E L L U N G E N";
	public static string de_Options_NonVRSettings = "N I C H T   V R   M E N Ü";
	public static string de_Options_ProSettings = "E R W E I T E R T";
	
	public static string de_crouchTutorial_NonVR = "Drücke den Duckenknopf, um \ndich zu ducken. Dadurch wirst \ndu kleiner und langsamer.";
	public static string de_crouchTutorial_VR = "Schaue nach unten, um dich zu \nducken. Dadurch wirst du \nkleiner und langsamer.";
	
	public static string de_walkTutorial = "Schaue nach links/rechts,\n um nach links/rechts \nzu gehen.";
	public static string de_walkTutorial_stick = "Drücke nach links/rechts,\n um nach links/rechts \nzu gehen.";
	public static string de_walkTutorial_move = "Bewege das Handy,\n um nach links/rechts \nzu gehen.";
	public static string de_walkTutorial_touchpad = "Wische nach links/rechts,\n um nach links/rechts \nzu gehen.";
	
	public static string de_jumpTutorial_VR = "Schaue nach oben,\num zu springen.";
	public static string de_jumpTutorial_NonVR = "Drücke den Sprungknopf,\num zu springen.";
	
	/// <summary>
	/// German achievement names, identical to the English list and indexed the same way.
	/// </summary>
	public static string[] de_achievmentName = new string[] 
	{"2 Stage------",
	 "20 Stage-----",
	 "200 Stage----",
	 "2000 Stage---"};
	public static string[] de_achievmentDescription = new string[] 
	{"aksdnalsdnkasnd",
	 "aksldalksdmklam",
	 "okmdfklnödfasdkjn",
	 "asdö"};
	/// <summary>
	/// Shown through getCalibrationscene. The English text sits at en_CalibrationScene further
	/// down.
	/// </summary>
	public static string de_CalibrationScene = "Lege deine VR-Brille mit \ndem Handy auf eine flache\nUnterlage.Wenn die \nKalibration abgeschlossen\nist, wird das Hauptmenü\ngeladen.";
	
	/// <summary>
	/// Five labels for OptionData.AppStart, whose setter wraps into 0 to 4; en_Options_Appstart has
	/// the same order.
	/// </summary>
	public static string[] de_Options_Appstart = new string[] {"N A C H F R A G E N","D U R O V I S - V R","D U R O V I S - N O N V R","V R A S E - V R","V R A S E - N O N V R"};
	
	public static string de_MainMenu_Calibrate = "K A L I B R A T I O N";
	public static string en_MainMenu_Calibrate = "C A L I B R A T I O N";
	
	public static string en_CalibrationScene = "Place your mobile on \nthe table.\nMainmenu is loaded\nafter calibration.";
	
	public static string[] en_Options_Appstart = new string[] {"A S K   M E","D U R O V I S - V R","D U R O V I S - N O N V R","V R A S E - V R","V R A S E - N O N V R"};

	/// <summary>
	/// Only switches locale to de, and only when Application.systemLanguage reports German. It
	/// never sets en, so on any other system language locale keeps its earlier value. On a German
	/// system, the repeated calls made on each level load leave de in place.
	/// </summary>
	public static void Initialisiere () 
	{
		if (Application.systemLanguage == SystemLanguage.German)
		{
			locale = Locale.de;
			Debug.Log("Sprache: Deutsch");
		}
	}//Initialisiere
	
	/// <summary>
	/// Array getters hand back the static array itself rather than a copy, so writing into the
	/// result changes that label for every later caller.
	/// </summary>
	public static string[] getOptionAppStart() {if (locale == Locale.de) return de_Options_Appstart; return en_Options_Appstart;}//getOptionAppStart
	public static string getCalibrationscene () {if (locale == Locale.de) return de_CalibrationScene; return en_CalibrationScene;}//getCalibrationscene
	public static string getMainMenuCalibrate () {if (locale == Locale.de) return de_MainMenu_Calibrate; return en_MainMenu_Calibrate;}//getMainMenuCalibrate
	public static string[] getOptionOpticModeText () {if (locale == Locale.de) return de_Options_OpticMode; return en_Options_OpticMode;}//getOptionOpticModeText
	public static string getTodText () {if (locale == Locale.de) return de_Gamescene_Todtime; return en_Gamescene_Todtime;}//getTodText
	public static string getDemoText () {if (locale == Locale.de) return de_Demoscene_text; return en_Demoscene_text;}//getDemoText
	public static string getDemoTimer () {if (locale == Locale.de) return de_Gamescene_Demotime; return en_Gamescene_Demotime;}//getDemoTimer
	public static string getStartAgain () {if (locale == Locale.de) return de_Highscore_StartAgain; return en_Highscore_StartAgain;}//getStartAgain
	public static string getSensitivityString () {if (locale == Locale.de) return de_Options_SensitivityString; return en_Options_SensitivityString;}//getSensitivityString
	public static string getInputString () {if (locale == Locale.de) return de_Options_InputString; return en_Options_InputString;}//getInputString
	public static string getOptionProSettings () {if (locale == Locale.de) return de_Options_ProSettings; return en_Options_ProSettings;}//getOptionProSettings
	public static string getOptionGameSettings () {if (locale == Locale.de) return de_Options_GameSettings; return en_Options_GameSettings;}//getOptionGameSettings
	public static string getOptionNonVRSettings () {if (locale == Locale.de) return de_Options_NonVRSettings; return en_Options_NonVRSettings;}//getOptionNonVRSettings
	public static string[] getSmallDifficulty () {if (locale == Locale.de) return de_smallDifficulty; return en_smallDifficulty;}//getSmallDifficulty
	public static string[] getSmallGameMode () {if (locale == Locale.de) return de_smallGameMode; return en_smallGameMode;}//getSmallGameMode
	public static string[] getAchievmentsName() {if (locale == Locale.de) return de_achievmentName; return en_achievmentName;}//getAchievmentsName
	public static string[] getAchievmentsDescription() {if (locale == Locale.de) return de_achievmentDescription; return en_achievmentDescription;}//getAchievmentsDescription
	public static string getOptionsMainMenu () {if (locale == Locale.de) return de_Options_MainMenu; return en_Options_MainMenu;}//getOptionsMainMenu
	public static string getOptionsLowQuality () {if (locale == Locale.de) return de_Options_LowQuality; return en_Options_LowQuality;}//getOptionsLowQuality
	public static string getOptionsMode () {if (locale == Locale.de) return de_Options_Mode; return en_Options_Mode;}//getOptionsMode
	public static string getOptionsDifficulty () {if (locale == Locale.de) return de_Options_Difficulty; return en_Options_Difficulty;}//getOptionsDifficulty
	public static string getMainMenuStartGame () {if (locale == Locale.de) return de_MainMenu_StartGame; return en_MainMenu_StartGame;}//getMainMenuStartGame
	public static string getMainMenuOptions () {if (locale == Locale.de) return de_MainMenu_Options; return en_MainMenu_Options;}//getMainMenuOptions
	public static string getMainMenuHighScores () {if (locale == Locale.de) return de_MainMenu_HighScores; return en_MainMenu_HighScores;}//getMainMenuHighScores
	public static string getMainMenuEndGame () {if (locale == Locale.de) return de_MainMenu_EndGame; return en_MainMenu_EndGame;}//getMainMenuEndGame
	public static string[] getDifficulty () {if (locale == Locale.de) return de_difficulty; return en_difficulty;}//getDifficulty
	public static string[] getGameMode () {if (locale == Locale.de) return de_gameMode; return en_gameMode;}//getGameMode
	public static string[] getNonVRController () {if (locale == Locale.de) return de_nonVRController; return en_nonVRController;}//getNonVRController
	/// <summary>
	/// Maps false to index 0 and true to 1, then reads that entry from the crosshair array of the
	/// current language. For example, true under de gives the second German entry, the "on" label.
	/// </summary>
	public static string getCrosshairs (bool b) {int i = 0; if (b) i = 1; if (locale == Locale.de) return de_crosshairs[i]; return en_crosshairs[i];}//getCrosshairs
	/// <summary>
	/// Builds the yes/no label from literals instead of fields, with the same letter spacing as the
	/// menu labels.
	/// </summary>
	public static string getBool(bool b) {if (locale == Locale.de) {if (b) return "J A"; return "N E I N";} if (b) return "Y E S"; return "N O";}//getBool
	/// <summary>
	/// Undoes the letter spacing in three steps: each triple space becomes the marker BLA, every
	/// remaining single space is deleted, then each marker turns back into one space. Example: "E N
	/// D   G A M E" becomes "E N DBLAG A M E", then "ENDBLAGAME", then "END GAME". A null text
	/// throws at the first Replace.
	/// </summary>
	public static string NoSpaces(string text) {text = text.Replace("   ", "BLA"); text = text.Replace(" ",string.Empty ); text = text.Replace("BLA", " "); return text;} 
}//class
