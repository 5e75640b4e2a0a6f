/*
 * Maps a clicked menu object to one action chosen by its intent field: writing shared options in
 * World.optionsData, loading another scene, quitting, or shifting the filter offsets of a high
 * score list and reloading it. Start subscribes the private StartCoroutine wrapper to the
 * inherited OnClicked event, so each raise of that event runs RunIntent once.
 */
using UnityEngine;

public class LAIntent : LookAbleGameObject {
	
	public LAIntentEnum intent;
	
	void Start(){
		base.Start();
		// Subscribes after base.Start has run; this handler stays attached for the life of the
		// component.
		OnClicked += StartCoroutine;
	}
	
	/// <summary>
	/// Tests intent against the enum values in turn; only the first match runs, and a value with no
	/// branch does nothing.
	/// </summary>
	private void RunIntent(){
		
		//Main Menu
		if(intent == LAIntentEnum.SetUseVRToTrue){
			// The VR flag is written before Mainmenu loads, so code in the loaded scene can read
			// the new value from World.optionsData.
			World.optionsData.UseVR = true;
			Application.LoadLevel("Mainmenu");
		} else if(intent == LAIntentEnum.SetUseVRToFalse){
			World.optionsData.UseVR = false;
			Application.LoadLevel("Mainmenu");
		} else if(intent == LAIntentEnum.Hauptmenu_StartGame){
			Application.LoadLevel("GameScene");
		} else if(intent == LAIntentEnum.Hauptmenu_Option){
			Application.LoadLevel("OptionScene");
		} else if(intent == LAIntentEnum.Hauptmenu_HighScore){
			// Copies the current difficulty and game mode into intentBetweenScreens, so the
			// GameOver2 scene can pick them up as Int1 and Int2.
			World.intentBetweenScreens.Int1 = World.optionsData.Schwierigkeitsgrad;
			World.intentBetweenScreens.Int2 = World.optionsData.GameMode;
			Application.LoadLevel("GameOver2");
		} else if(intent == LAIntentEnum.Hauptmenu_EndGame){
			Application.Quit();
		}
		
		//Option Menu
		else if(intent == LAIntentEnum.Option_ChangeDiff){
			// Adds one per click, e.g. 2 becomes 3; this method applies no upper limit or wrap,
			// and the same holds for GameMode, OpticMode and AppStart.
			World.optionsData.Schwierigkeitsgrad = World.optionsData.Schwierigkeitsgrad +1;
		
		} else if(intent == LAIntentEnum.Option_ChangeGameMode){
			World.optionsData.GameMode = World.optionsData.GameMode +1;
			
		} else if(intent == LAIntentEnum.Option_ToogleCrosshairs){
			World.optionsData.FadenkreuzActivated = !World.optionsData.FadenkreuzActivated;
		} else if(intent == LAIntentEnum.Option_ToogleLowQuality) {
			World.optionsData.LowQualityActivated = !World.optionsData.LowQualityActivated;
		} else if(intent == LAIntentEnum.Option_OpticMode) {
			World.optionsData.OpticMode = World.optionsData.OpticMode +1;
		} else if(intent == LAIntentEnum.Option_BackToMainMenu) {
			// Within this method SaveOptionsData is called only here, so the option edits made by
			// the branches above are saved when the player leaves through this button.
			SaveHandler.SaveOptionsData();
			Application.LoadLevel("Mainmenu");
		} else if(intent == LAIntentEnum.Option_ToogleNonVRControllerKind) {
			World.optionsData.NonVRControllKind = World.optionsData.NonVRControllKind +1;
			if(!World.optionsData.UseVR){
				// With VR off, the current level is reloaded by its index; with VR on, only the
				// stored value changes.
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		
		//HighScore
		else if(intent == LAIntentEnum.HighScore_DiffUp){
			// FindObjectOfType returns the first active HighScoreList it finds, or null if none
			// exists; each high score branch looks the list up anew, moves one offset by one and
			// calls Reload to show the result.
			HighScoreList myHighScoreList = GameObject.FindObjectOfType<HighScoreList>();
			myHighScoreList.DeltaSchwierigkeitsgrad++;
			myHighScoreList.Reload();
		} else if(intent == LAIntentEnum.HighScore_DiffDown){
			HighScoreList myHighScoreList = GameObject.FindObjectOfType<HighScoreList>();
			myHighScoreList.DeltaSchwierigkeitsgrad--;
			myHighScoreList.Reload();
		} else if(intent == LAIntentEnum.HighScore_ModeUp){
			HighScoreList myHighScoreList = GameObject.FindObjectOfType<HighScoreList>();
			myHighScoreList.DeltaGameMode++;
			myHighScoreList.Reload();
		} else if(intent == LAIntentEnum.HighScore_ModeDown){
			HighScoreList myHighScoreList = GameObject.FindObjectOfType<HighScoreList>();
			myHighScoreList.DeltaGameMode--;
			myHighScoreList.Reload();
		} else if(intent == LAIntentEnum.HighScore2_DiffUp){
			// Same pattern for HighScoreList2, a separate type with its own
			// DeltaSchwierigkeitsgrad and DeltaGameMode.
			HighScoreList2 myHighScoreList = GameObject.FindObjectOfType<HighScoreList2>();
			myHighScoreList.DeltaSchwierigkeitsgrad++;
			myHighScoreList.Reload();
		} else if(intent == LAIntentEnum.HighScore2_DiffDown){
			HighScoreList2 myHighScoreList = GameObject.FindObjectOfType<HighScoreList2>();
			myHighScoreList.DeltaSchwierigkeitsgrad--;
			myHighScoreList.Reload();
		} else if(intent == LAIntentEnum.HighScore2_ModeUp){
			HighScoreList2 myHighScoreList = GameObject.FindObjectOfType<HighScoreList2>();
			myHighScoreList.DeltaGameMode++;
			myHighScoreList.Reload();
		} else if(intent == LAIntentEnum.HighScore2_ModeDown){
			HighScoreList2 myHighScoreList = GameObject.FindObjectOfType<HighScoreList2>();
			myHighScoreList.DeltaGameMode--;
			myHighScoreList.Reload();
		} else if(intent == LAIntentEnum.Hauptmenu_Calibrate){
			Application.LoadLevel("Calibrate");
		} else if(intent == LAIntentEnum.Option_AppStart){
			// Unlike Option_BackToMainMenu, this branch triggers neither a save nor a scene
			// change.
			World.optionsData.AppStart++;
		}
	}
	
	/// <summary>
	/// Parameterless wrapper subscribed to OnClicked; it only forwards to RunIntent.
	/// </summary>
	private void StartCoroutine(){
			RunIntent();
	}
	
}
