/*
 * Two groups of tests share this file. SaveHandler tests save data, null the World field, load it
 * again and compare, and also check that missing or corrupt files load as fresh data. Each test
 * instance gets its own empty temp folder. Touch tests set InputHelper.AllTouchesPositions through
 * Touch on a 200 by 200 field. They then call Update on a button, a check button, a stick or a pad
 * and read the state it computes.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
	// World's and InputHelper's statics are shared: these tests run in one collection, one after another.
	[Collection("Statics")]
	public class SaveHandlerTests
	{
		public SaveHandlerTests()
		{
			// xUnit builds a new instance for each test, so every test writes into its own empty
			// folder. MissingFilesGiveFreshData depends on that emptiness.
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Application.persistentDataPath);
		}

		[Fact]
		public void OptionsSurviveButTheCameraChoiceDoesNot()
		{
			World.optionsData = new OptionData();
			World.optionsData.Schwierigkeitsgrad = 3;
			World.optionsData.UseVR = false;
			World.optionsData.NonVRControllStickSensitivity = 0.5f;
			World.optionsData.ChosenVRCameraID = VRCameraIDEnum.Durovis;
			SaveHandler.SaveOptionsData();
			// Nulling the field before loading proves the load builds the data from the file
			// rather than leaving the old object in place.
			World.optionsData = null;

			SaveHandler.LoadOptionsData();

			Assert.Equal(3, World.optionsData.Schwierigkeitsgrad);
			Assert.False(World.optionsData.UseVR);
			Assert.Equal(0.5f, World.optionsData.NonVRControllStickSensitivity);
			// Durovis was saved but VRAse comes back, so the camera choice is not kept across a
			// save.
			Assert.Equal(VRCameraIDEnum.VRAse, World.optionsData.ChosenVRCameraID);
		}

		[Fact]
		public void TheBestEightHighScoresPerDifficultyAndModeSurviveInOrder()
		{
			World.highScoreData = new HighScoreData();
			// Ten scores go in at difficulty 2 in GoldRush, each with stage score / 10. Only the
			// best eight survive, in falling order, so 10 and 5 are dropped.
			int[] scores = { 50, 900, 10, 300, 700, 20, 800, 100, 600, 5 };
			foreach (int score in scores)
				World.highScoreData.AddHighScore(score, score / 10, 2, GameMode.GoldRush);
			World.highScoreData.AddHighScore(42, 4, 0, GameMode.Same);
			SaveHandler.SaveHighScoreData();
			World.highScoreData = null;

			SaveHandler.LoadHighScoreData();

			int[] best = { 900, 800, 700, 600, 300, 100, 50, 20 };
			for (int i = 0; i < 8; i++)
			{
				Assert.Equal(best[i], World.highScoreData.GetHighScore(i, 2, (int)GameMode.GoldRush));
				Assert.Equal(best[i] / 10, World.highScoreData.GetHighStage(i, 2, (int)GameMode.GoldRush));
			}
			// The Same-mode score is kept apart: 42 takes rank 0 at difficulty 0, rank 1 there is
			// 0, and Same at difficulty 2 stays empty.
			Assert.Equal(42, World.highScoreData.GetHighScore(0, 0, (int)GameMode.Same));
			Assert.Equal(0, World.highScoreData.GetHighScore(1, 0, (int)GameMode.Same));
			Assert.Equal(0, World.highScoreData.GetHighScore(0, 2, (int)GameMode.Same));
		}

		[Fact]
		public void AchievementsSurvive()
		{
			World.achievmentData = new AchievmentData();
			World.achievmentData.HasAchievment[3] = true;
			SaveHandler.SaveAchievmentData();
			World.achievmentData = null;

			SaveHandler.LoadAchievmentData();

			Assert.True(World.achievmentData.HasAchievment[3]);
			Assert.False(World.achievmentData.HasAchievment[4]);
		}

		[Fact]
		public void MissingFilesGiveFreshData()
		{
			LoadAll();

			AssertFresh();
		}

		[Fact]
		public void BrokenFilesGiveFreshData()
		{
			World.optionsData = new OptionData();
			World.optionsData.Schwierigkeitsgrad = 4;
			World.highScoreData = new HighScoreData();
			World.highScoreData.AddHighScore(500, 5, 1, GameMode.Same);
			World.achievmentData = new AchievmentData();
			World.achievmentData.HasAchievment[0] = true;
			SaveHandler.SaveOptionsData();
			SaveHandler.SaveHighScoreData();
			SaveHandler.SaveAchievmentData();
			// Every saved file is overwritten with text that cannot be read back as saved data.
			foreach (string file in Directory.GetFiles(Application.persistentDataPath))
				File.WriteAllText(file, "kaputt");

			LoadAll();

			AssertFresh();
		}

		private static void LoadAll()
		{
			SaveHandler.LoadOptionsData();
			SaveHandler.LoadHighScoreData();
			SaveHandler.LoadAchievmentData();
		}

		private static void AssertFresh()
		{
			// Fresh data here means difficulty 1, no high score, and 20 achievements all unset.
			Assert.Equal(1, World.optionsData.Schwierigkeitsgrad);
			Assert.Equal(0, World.highScoreData.GetHighScore(0, 1, (int)GameMode.Same));
			Assert.Equal(20, World.achievmentData.HasAchievment.Length);
			Assert.DoesNotContain(true, World.achievmentData.HasAchievment);
		}
	}

	[Collection("Statics")]
	public class TouchControllerTests
	{
		// GUI coordinates, y from the top; centre (100, 100).
		private static readonly Rect Feld = new Rect(0, 0, 200, 200);

		private static void Touch(params Vector2[] touches)
		{
			// Replaces every touch at once; calling it with no points means no finger is down.
			InputHelper.AllTouchesPositions = touches;
		}

		[Fact]
		public void ButtonWalksEnterStayEndNoneWhileTouchedInside()
		{
			GUIButtonController button = new GUIButtonController(Feld);
			ButtonStateEnum[] walk = new ButtonStateEnum[4];
			Touch(new Vector2(50, 50));
			// Enter on the first frame touched inside, Stay on the next, End on the first frame
			// without a touch, then None.
			button.Update(); walk[0] = button.ButtonState;
			button.Update(); walk[1] = button.ButtonState;
			Touch();
			button.Update(); walk[2] = button.ButtonState;
			button.Update(); walk[3] = button.ButtonState;

			Assert.Equal(new[] { ButtonStateEnum.PressedEnter, ButtonStateEnum.PressedStay,
				ButtonStateEnum.PressedEnd, ButtonStateEnum.None }, walk);
		}

		[Fact]
		public void ButtonIgnoresATouchOutside()
		{
			GUIButtonController button = new GUIButtonController(Feld);
			// x 250 lies beyond the field's width of 200.
			Touch(new Vector2(250, 50));

			button.Update();

			Assert.Equal(ButtonStateEnum.None, button.ButtonState);
		}

		[Fact]
		public void CheckButtonTogglesOnEachNewTouch()
		{
			GUICheckButtonController check = new GUICheckButtonController(Feld);
			Touch(new Vector2(50, 50));
			// The flip happens only when a touch begins. Holding for two updates flips once to
			// true, release keeps it, and a new touch flips it to false.
			check.Update();
			check.Update();
			bool afterFirstTouch = check.Pressed;
			Touch();
			check.Update();
			bool afterRelease = check.Pressed;
			Touch(new Vector2(60, 60));
			check.Update();

			Assert.True(afterFirstTouch);
			Assert.True(afterRelease);
			Assert.False(check.Pressed);
		}

		[Fact]
		public void StickGivesTheOffsetFromTheCentreUpPositive()
		{
			GUIStickController stick = new GUIStickController(Feld, StickAxis.XAndY, 0.1f);
			// (150, 50) lies 50 right of and 50 above the centre. Divided by the half-size 100
			// that gives 0.5 and 0.5, with up positive although GUI y grows downward.
			Touch(new Vector2(150, 50));

			stick.Update();

			Assert.Equal(0.5f, stick.PressedX, 3);
			Assert.Equal(0.5f, stick.PressedY, 3);
		}

		[Fact]
		public void StickGivesZeroInTheDeadZoneForTheLeftOutAxisAndWithoutTouch()
		{
			GUIStickController stick = new GUIStickController(Feld, StickAxis.X, 0.1f);
			// x is 5 from the centre, 5 / 100 = 0.05, inside the 0.1 dead zone, so it reads 0. y
			// is 80 up but is the left-out axis, so it also reads 0.
			Touch(new Vector2(105, 20));
			stick.Update();
			Assert.Equal(0f, stick.PressedX);
			Assert.Equal(0f, stick.PressedY);

			Touch();
			stick.Update();
			Assert.Equal(0f, stick.PressedX);
		}

		[Fact]
		public void PadGivesTheWipeSinceTheLastFrameTimesSensitivity()
		{
			GUIMousePadController pad = new GUIMousePadController(Feld, StickAxis.XAndY, 1f, 2f);
			Touch(new Vector2(100, 100));
			pad.Update();
			// The first touched frame has no earlier position, so it gives no movement.
			float firstFrame = pad.PressedX;
			// A move of (+10, -10) in GUI coordinates gives 20 and 20: twice the move, with up
			// positive.
			Touch(new Vector2(110, 90));
			pad.Update();

			Assert.Equal(0f, firstFrame);
			Assert.Equal(20f, pad.PressedX, 3);
			Assert.Equal(20f, pad.PressedY, 3);

			// An x move of 0.2 counts as no move, while the 20 up reads as 40.
			Touch(new Vector2(110.2f, 70));
			pad.Update();
			Assert.Equal(0f, pad.PressedX);
			Assert.Equal(40f, pad.PressedY, 3);

			Touch();
			pad.Update();
			Assert.Equal(0f, pad.PressedY);
		}
	}
}
