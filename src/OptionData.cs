/*
 * Holds the game's option settings in one serializable object, with each value in a private field
 * behind a property. The constructor runs Initialisiere, which runs setDefaultValues, so a new
 * instance takes its defaults from there even where a field initializer names another value.
 * Several integer setters wrap an out-of-range value to the opposite end of its range instead of
 * rejecting it, so a caller can cycle a setting by adding or subtracting one.
 */
using UnityEngine;
using System;

/// <summary>
/// Serialisierbarer, nach Java implementierter Datencontainer für Optionsdaten. Mit Overridegetter.
/// </summary>
[System.Serializable]
public class OptionData  //fuer alle VersionNr <= 2.6										////#VERSION
{ //OLDOPTIONDATA
	//VALUES
	[NonSerialized]
	public const bool Demoversion = false;
	public const long serialVersionUID = 3; //required for implementation					////#VERSION
	public const string Name = "OptionData";					//required for implementation //OBSOLETE
	public const bool UsePlayerPref = false; 					//required for implementation //OBSOLETE
	
	/// <summary>
	/// Starts at 1 here, but setDefaultValues sets it to 3 during construction, the same as
	/// serialVersionUID.
	/// </summary>
	public long loadedSerialVersionUID = 1; //to save loaded stuff
	
	public const int DIFFICULTY_COUNT = 5; //OBSOLETE (found in StageController)
	private bool musicActivated;
	private string playerName = string.Empty;
	private int schwierigkeitsgrad;
	private bool fadenkreuzActivated = true;
	private int playSongId;
	private int timesSaved;
	[NonSerialized]
	private VRCameraIDEnum chosenVRCameraID = VRCameraIDEnum.VRAse;
	private bool useVR = true;
	private float nonVRControllStickSensitivity = 1;
	private int nonVRControllKind;
	private bool lowQualityActivated = false;
	private int gameMode;
	
	private float iDP = 0.032f; 			//interpupillary distance
	private int opticMode = 1;
	private int appStart = 0;
	private bool loadedSuccessful = true; //to debug serverversion
	
	//GETTER AND SETTER
	public VRCameraIDEnum ChosenVRCameraID 
	{
		get {
			// Any stored value other than VRAse is reported as Durovis, so this getter only ever
			// returns one of these two values.
			if (chosenVRCameraID == VRCameraIDEnum.VRAse) return VRCameraIDEnum.VRAse;
			
			else return VRCameraIDEnum.Durovis;
		}

		set {
			chosenVRCameraID = value;
		}
	}//ChosenVRCameraID

	public bool UseVR
	{
		get { return useVR; }
		set { useVR = value; }
	}//UseVR
	
	public bool UseGyro
	{
		// Gyro input is used in VR and for non-VR control kind 0; without VR and with kind 1 or 2
		// this is false.
		get { return useVR || NonVRControllKind == 0; }
	}//UseGyro
	
	//CTOR
	public OptionData () {Initialisiere();}//ctor
	
	//UTILITIES
	private void Initialisiere ()
	{
		setDefaultValues();
	}//Initialisiere
	
	private void setDefaultValues () 
	{
		loadedSerialVersionUID = 3; //					////REVERSION
		
		musicActivated = true;
		schwierigkeitsgrad = 1; 	//normal
		playSongId = 2; //ist egal, da sowas wie Zufall
		playerName = "Player1";
		timesSaved = 0;
		
		fadenkreuzActivated = true;
		
		// Replaces the field initializer value of 1 with 0.15, because the constructor body runs
		// after the field initializers.
		nonVRControllStickSensitivity = 0.15f;
		nonVRControllKind = 1; //Stick
		lowQualityActivated = false;
		gameMode = 0; //normal
		
		iDP = 0.032f;
		opticMode = 1;
		
		loadedSuccessful = true;
	}//setDefaultVlaues

#region Getter/Setter
	public bool MusicActivated
	{
		get{
			return musicActivated;
		}
		set {
			musicActivated = value;
		}
	}//MusicActivated

	public int Schwierigkeitsgrad
	{
		get{
			return schwierigkeitsgrad;
		}
		set {
			schwierigkeitsgrad = value;
			// This wraps rather than clamps into 0 to 4: setting 5 gives 0 and setting -1 gives 4,
			// so stepping past either end cycles round. Setting 9 also gives 0, not 4.
			if (schwierigkeitsgrad<0) schwierigkeitsgrad = 4;
			if (schwierigkeitsgrad>4) schwierigkeitsgrad = 0;
		}
	}//Schwierigkeitsgrad
	
	public int PlaySongId
	{
		get{
			return playSongId;
		}
		set {
			playSongId = value;
		}
	}//PlaySongId

	public string PlayerName
	{
		get{
			return playerName;
		}
		set {
			playerName = value;
		}
	}//PlayerName
	
	public int TimesSaved
	{
		get{
			return timesSaved;
		}
		set 
		{
			timesSaved = value;
		}
	}//TimesSaved

	public bool FadenkreuzActivated
	{
		get{
			return fadenkreuzActivated;
		}
		set{
			fadenkreuzActivated = value;
		}
	}//FadenkreuzActivated

	public bool LowQualityActivated
	{
		get{
			return lowQualityActivated;
		}
		set{
			lowQualityActivated = value;
		}
	}//LowQualityActivated
	
	public int GameMode
	{
		get{
			return gameMode;
		}
		set{
			gameMode = value;
			// Same wrapping for the range 0 to 3: 4 becomes 0 and -1 becomes 3.
			if (gameMode<0) gameMode = 3;
			if (gameMode>3) gameMode = 0;
		}		
	}//GameMode
	
	public int OpticMode
	{
		get{
			return opticMode;
		}
		set{
			opticMode = value;
			// With a range of 0 to 1, stepping toggles the value: 2 becomes 0 and -1 becomes 1.
			if (opticMode<0) opticMode = 1;
			if (opticMode>1) opticMode = 0;
		}		
	}//opticMode
	
	public int AppStart
	{
		get{
			return appStart;
		}
		set{
			appStart = value;
			if (appStart<0) appStart = 4;
			if (appStart>4) appStart = 0;
		}		
	}//appStart
	
	public float IPD
	{
		get{
			return iDP;
		}
		set {
			iDP = value;
		}
	}//iDP
	
	public float NonVRControllStickSensitivity
	{
		get{
			return nonVRControllStickSensitivity;
		}
		set{
			nonVRControllStickSensitivity = value;
		}
	}//NonVR_Controll_Stick_Sensitivity	
	
	public int NonVRControllKind
	{
		get{
			return nonVRControllKind;
		}
		set{
			nonVRControllKind = value;
			// Wraps into 0 to 2. Per the defaults, 1 is the stick, and UseGyro treats 0 specially.
			if (nonVRControllKind<0) nonVRControllKind = 2;
			if (nonVRControllKind>2) nonVRControllKind = 0;
		}
	}//NonVRControllKind
	
	public bool LoadedSuccessful
	{
		get {return loadedSuccessful;}
	}//LoadedSuccesfull
	#endregion
}//class
