using UnityEngine;
/// <summary>
/// Basis-Skript. Dieses Skript sollte üblicherweise bei allen Szenen mitgeladen werden. Neben 
/// einer Initialisierung aller Daten und einer Teilrealisation der DontDestroyOnLoad(...)-Anweisung
/// (Optionsdaten, Highscoredaten, etc.) wird der gesamte Achievment-, Save-, Load- und Lokalisierungsprozess
/// realisiert. Außerdem existiert hier ein Intent-Between-Screens-Objekt, welches sich Daten für bestimmte
/// Szenen merkt.
/// </summary>

public class World : MonoBehaviour 
{
	public bool DEBUG_StartAsVR;
	public bool DEBUG_StartAsNONVR;
	public bool DEBUG_DIFF;
	/// <summary>
	/// The debug switches apply after loading and on every scene, so they override the saved
	/// options each time a scene starts.
	/// </summary>
	public Difficulty DEBUG_DIF = Difficulty.normal;

	public static bool isInitialized = false;
	public const bool AdVersion = true;
	public const bool Demoversion = false;
	public static AdManager adManager;
	public static bool IsDemoversion {get {return Demoversion;}}
	public const bool ShowHelpTextInsideGame = false;
	public static string DebugString = ">";
	public static string DebugStartUpString = ">";
	public static bool isStartScene = true; 
	public static OptionData optionsData;
	public static HighScoreData highScoreData;
	public static AchievmentController achievmentController;
	public static AchievmentData achievmentData;
	public static IntentBetweenScreens intentBetweenScreens;
	public static CameraController cameraController;
	public static Texture2D Pixel;

	void Awake () //awake for each level
	{
		
		// The static flag makes saved data load only once per app run, even though every scene has
		// its own World.
		if (!isInitialized) Initialize();
		// This runs on every scene, so the locale is re-read and a new 1×1 Pixel texture is
		// created each time.
		Reload();	//every level reload

		//DEBUG
		if (DEBUG_StartAsVR) optionsData.UseVR = true;
		if (DEBUG_StartAsNONVR) optionsData.UseVR = false;
		if (DEBUG_DIFF) optionsData.Schwierigkeitsgrad = (int)DEBUG_DIF;
		

	}//Awake
	
	void Update ()
	{
		InputHelper.Update();
	}

	private void Initialize ()
	{
		// All three load calls come before the achievement controller is created and initialised.
		SaveHandler.LoadOptionsData(); //laden der Optionsdaten
		SaveHandler.LoadHighScoreData();
		SaveHandler.LoadAchievmentData();
		achievmentController = new AchievmentController();
		achievmentController.Initialisiere();
		// Created once and kept across scenes, so data stored in it carries from one screen to the
		// next.
		intentBetweenScreens = new IntentBetweenScreens();
		if (AdVersion) adManager = new AdManager();
		
		isInitialized = true;
	}//Initialize

	
	//Everytime World is load. Is every screen or whenever a big system has to recalculate
	private void Reload() //laden aller Makros etc.
	{
		Val_String.Initialisiere(); //einstellen der Strings nach Locale
		Pixel = new Texture2D(1,1);
		Pixel.SetPixel(0,0,Color.white);
		Pixel.Apply();
	}//Reload
	
	void OnGUI ()
	{
	}//OnGUI
}//class
