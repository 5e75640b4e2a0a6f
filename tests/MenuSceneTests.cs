/*
 * Drives the menu scenes through Scene and Host. Each test starts a scene, then taps, turns the
 * gyro or looks at an item, and advances frames. It then checks the loaded level name, World's
 * option and hand-over data, or the text of a named TextMesh. Choose is the usual way to pick an
 * item: it holds a look until the click time passes or the scene changes. Dispose sets the system
 * language and the string locale back after every test, so the German case in the difficulty
 * theory cannot leak into later tests.
 */
using System;
using UnityEngine;
using Xunit;

namespace Tests
{
	// The menu scenes as the example registers them: the splash, the headset and VR choices, the
	// main menu, the options with their sliders and help mark, and the high score list.
	[Collection("Statics")]
	public class MenuSceneTests : IDisposable
	{
		public void Dispose()
		{
			Application.systemLanguage = SystemLanguage.English;
			Val_String.locale = Locale.en;
		}

		/// <summary>
		/// GameObject.Find gives null for a missing object, so asking for a label the current scene
		/// lacks fails with an exception rather than a failed assertion.
		/// </summary>
		private static string Text(string name)
		{
			return GameObject.Find(name).GetComponent<TextMesh>().text;
		}

		// Looks at the item for its click time and a few frames, or until the scene changes.
		private static void Choose(string name)
		{
			// The level name is read after the look, so the loop stops on the first frame that
			// loads another scene. The 2.2 s bound is counted in game time through Time.deltaTime.
			// Host.Quit ends the loop once EndGame has quit.
			Scene.Look(name);
			string scene = Application.loadedLevelName;
			for (float t = 0; t < 2.2f && scene == Application.loadedLevelName && !Host.Quit; t += Time.deltaTime)
				Host.Frame();
		}

		[Fact]
		public void TheSplashHandsOnToTheAdScreenAfterSplashTime()
		{
			Scene.Start("SplashScreen");
			// At 3.9 s the fade is the first draw and the splash is still loaded; 0.2 s later the
			// ad scene is loaded, so the hand-over falls between 3.9 and 4.1 s.
			Host.Run(3.9f);
			Assert.StartsWith("fadeTexture ", Host.Draws[0]);
			Assert.Equal("SplashScreen", Application.loadedLevelName);
			Host.Run(0.2f);
			Assert.Equal("AdmobPluginSceneNew", Application.loadedLevelName);
		}

		[Fact]
		public void TheDurovisButtonChoosesDurovisAndLoadsTheVRChoice()
		{
			Scene.Start("StartPluginScene");
			// No frames are run after the tap, so the tap by itself must store the camera choice
			// and load the next scene.
			Scene.Tap(480, 540);
			Assert.Equal(VRCameraIDEnum.Durovis, World.optionsData.ChosenVRCameraID);
			Assert.Equal("StartSceneNew", Application.loadedLevelName);
		}

		[Theory]
		[InlineData(480, true)]
		[InlineData(1440, false)]
		public void AVRChoiceSetsUseVRAndLoadsTheMainMenu(float x, bool vr)
		{
			Scene.Start("StartSceneNew");
			// UseVR starts at the opposite of the expected value, so the assertion proves the tap
			// wrote it rather than a default surviving.
			World.optionsData.UseVR = !vr;
			Scene.Tap(x, 675);
			Assert.Equal(vr, World.optionsData.UseVR);
			Assert.Equal("Mainmenu", Application.loadedLevelName);
		}

		[Theory]
		[InlineData("StartGame", "GameScene")]
		[InlineData("Options", "OptionScene")]
		public void ALookAtAMainMenuItemLoadsItsScene(string item, string scene)
		{
			Scene.Start("Mainmenu");
			Choose(item);
			Assert.Equal(scene, Application.loadedLevelName);
		}

		[Fact]
		public void TheCalibrationShowsItsTextAndLoadsTheMainMenuOnceThePhoneLayStillFor3Seconds()
		{
			Scene.Start("Mainmenu");
			Choose("Calibrate");
			Assert.Equal("Calibrate", Application.loadedLevelName);
			Host.Run(2);
			Assert.Equal(Val_String.getCalibrationscene(), Text("CalibrationText"));

			// A new gyro rotation, then held: 2 s of stillness still leaves Calibrate loaded, and
			// 3.1 s reaches Mainmenu, so the still time counts from this turn and ends near 3 s.
			Host.Gyro = Quaternion.Euler(0, 10, 0);
			Host.Run(2);
			Assert.Equal("Calibrate", Application.loadedLevelName);
			Host.Run(1.1f);
			Assert.Equal("Mainmenu", Application.loadedLevelName);
		}

		[Fact]
		public void HighScoresHandDifficultyAndModeOn()
		{
			Scene.Start("Mainmenu");
			// Both values are set before the look, so the high score scene must receive them
			// through intentBetweenScreens: Int1 carries the difficulty and Int2 the mode.
			World.optionsData.Schwierigkeitsgrad = 3;
			World.optionsData.GameMode = 2;
			Choose("HighScores");
			Assert.Equal("GameOver2", Application.loadedLevelName);
			Assert.Equal(3, World.intentBetweenScreens.Int1);
			Assert.Equal(2, World.intentBetweenScreens.Int2);
		}

		[Fact]
		public void TheVRItemsSwitchVROffAndOnAndEndGameQuits()
		{
			Scene.Start("Mainmenu");
			// Move mobile: the gyro turns the camera without VR too.
			World.optionsData.NonVRControllKind = 0;
			Choose("NoVR");
			Assert.False(World.optionsData.UseVR);
			// With VR off the normal camera is active; after the VR item the left eye camera is
			// active instead.
			Assert.True(World.cameraController.NormalCamera.gameObject.activeSelf);
			Choose("VR");
			Assert.True(World.optionsData.UseVR);
			Assert.True(World.cameraController.LeftEyeCamera.gameObject.activeSelf);
			Choose("EndGame");
			Assert.True(Host.Quit);
		}

		[Theory]
		[InlineData(SystemLanguage.English, "D I F F I C U L T Y : \nV E R Y   E A S Y")]
		[InlineData(SystemLanguage.German, "S C H W I E R I G K E I T S G R A D : \nS E H R   E I N F A C H")]
		public void DifficultySteppedPastVeryHardWrapsAndItsLabelShowsIt(SystemLanguage language, string label)
		{
			Application.systemLanguage = language;
			Scene.Start("OptionScene");
			// Starting at the hardest level, one step must wrap to the easiest. The label is built
			// from the language set above, so both theory rows check the same wrap in two
			// translations.
			World.optionsData.Schwierigkeitsgrad = (int)Difficulty.veryHard;
			Choose("Difficulty");
			Assert.Equal((int)Difficulty.veryEasy, World.optionsData.Schwierigkeitsgrad);
			Assert.Equal(label, Text("DifficultyLabel"));
		}

		[Fact]
		public void BackToTheMainMenuSavesTheOptionsForANewStart()
		{
			Scene.Start("OptionScene");
			Choose("Crosshairs");
			Assert.Equal("C R O S S H A I R   O F F", Text("CrosshairsLabel"));
			Choose("MainMenu");
			Assert.Equal("Mainmenu", Application.loadedLevelName);

			// Restarting from the splash reloads the options from the save, so reading
			// FadenkreuzActivated as false proves the MainMenu item saved the toggle made by
			// Crosshairs.
			Scene.Restart("SplashScreen");
			Assert.False(World.optionsData.FadenkreuzActivated);
		}

		[Fact]
		public void ALookAtTheIPDSliderSetsTheIPDAndPutsTheEyesApart()
		{
			Scene.Start("OptionScene");
			// Three quarters of the way from the zero end (the right end, x 4.2) on the front face.
			Host.Gyro = Quaternion.LookRotation(new Vector3(2.4f, 0, 4.9f));
			Host.Run(2.5f);
			Assert.InRange(World.optionsData.IPD, 0.0360f, 0.0366f);
			// Each eye sits half the IPD from the rig's centre, with the right eye at +IPD/2 and
			// the left at -IPD/2, compared to 5 decimals.
			Assert.Equal(World.optionsData.IPD / 2, World.cameraController.RightEyeCamera.transform.localPosition.x, 5);
			Assert.Equal(-World.optionsData.IPD / 2, World.cameraController.LeftEyeCamera.transform.localPosition.x, 5);
		}

		[Fact]
		public void TheHelpMarkShowsItsHintWhileLookedAtAndHidesItOnLeave()
		{
			Scene.Start("Mainmenu");
			// A short run first shows that no hint exists before any look.
			Host.Run(0.1f);
			Assert.Null(GameObject.Find("HelpText"));
			Choose("Help");
			Assert.NotNull(GameObject.Find("HelpText"));
			Assert.NotNull(GameObject.Find("HelpImage"));

			// Turning the gyro back to identity moves the look off the mark; 0.1 s is enough for
			// both hint objects to be gone.
			Host.Gyro = Quaternion.identity;
			Host.Run(0.1f);
			Assert.Null(GameObject.Find("HelpText"));
			Assert.Null(GameObject.Find("HelpImage"));
		}

		[Fact]
		public void TheHighScoreListStepsAndWraps()
		{
			Scene.Start("GameOver");
			// One score is entered: 500 points at stage 7, very hard, Same mode. It is shown as
			// "500  -  7" on the first line of BaseScore.
			World.highScoreData.AddHighScore(500, 7, (int)Difficulty.veryHard, GameMode.Same);
			// DiffDown wraps from the list's first difficulty to VERY HARD, and DiffUp wraps back
			// to VERY EASY.
			Choose("DiffDown");
			Assert.Equal("VERY HARD", Text("DifficultyText"));
			Assert.StartsWith("500  -  7\n", Text("BaseScore"));
			Choose("DiffUp");
			Assert.Equal("VERY EASY", Text("DifficultyText"));
			Choose("ModeDown");
			// In CRAZY mode the difficulty text is empty, and ModeUp wraps from it back to NORMAL.
			Assert.Equal("CRAZY", Text("GamemodeText"));
			Assert.Equal("", Text("DifficultyText"));
			Choose("ModeUp");
			Assert.Equal("NORMAL", Text("GamemodeText"));
		}
	}
}
