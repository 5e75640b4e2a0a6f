using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Tests
{
	// The game scenes as the example composes them: the run with its controls, tutorials and small
	// parts, its end in the high score list with the achievements, and the ball game. At the saved
	// options' default difficulty, easy, the run scores 2 * (1 + 1) points a second.
	[Collection("Statics")]
	public class GameSceneTests
	{
		// The run on a fixed course, no frame run yet.
		private static TestGame Game(bool vr)
		{
			Random.InitState(3);
			Scene.Start("GameScene");
			World.optionsData.UseVR = vr;
			return Object.FindObjectOfType<TestGame>();
		}

		private static BaseRandomTile[] Tiles()
		{
			return Object.FindObjectsOfType<BaseRandomTile>();
		}

		// Puts the player where a respawn at the tile does.
		private static void Reach(BaseRandomTile tile)
		{
			TestGame.Player.position = tile.StartPoint.position + new Vector3(0, 2, 0);
			Host.Run(0.1f);
		}

		private static string Text(string name)
		{
			return GameObject.Find(name).GetComponent<TextMesh>().text;
		}

		[Fact]
		public void TheRunBuildsTheCourseAheadScoresWithTimeAndRemovesPassedTilesWithBonus()
		{
			TestGame game = Game(false);
			Host.Run(1.5f);

			BaseRandomTile[] tiles = Tiles();
			Assert.Equal(7, tiles.Length);
			for (int i = 1; i < tiles.Length; i++)
				Assert.True(Vector3.Distance(tiles[i - 1].EndPoint.position, tiles[i].StartPoint.position) < 0.001f);
			Assert.True(Vector3.Distance(new Vector3(0, 1, 9), TestGame.Player.position) < 0.01f);
			Assert.Equal(6f, game.Score, 2);

			// Three tiles stay before the player's: the fifth tile removes the first with its bonus,
			// 0 for the start tile, the sixth the second with its bonus times 4.
			Reach(tiles[3]);
			Assert.True(tiles[0]);
			float score = game.Score;
			Reach(tiles[4]);
			Assert.False(tiles[0]);
			Assert.Equal(score + 0.4f, game.Score, 2);
			Reach(tiles[5]);
			Assert.False(tiles[1]);
			Assert.Equal(7, Tiles().Length);
			Assert.Equal(score + 0.8f + tiles[1].BonusPoints * 4, game.Score, 2);
		}

		[Fact]
		public void TheJumpButtonLiftsThePlayerAndTheCrouchButtonMakesItSmaller()
		{
			Game(false);
			Host.Run(0.3f);
			Scene.Tap(1650, 810);
			Assert.True(TestGame.Player.position.y > 1.5f);

			Scene.Tap(1290, 810);
			Assert.Equal(1f, TestGame.Player.localScale.y);
		}

		[Fact]
		public void InVRTheHeadTurnsTheCameraAndSteersJumpsAndCrouches()
		{
			Game(true);
			Host.Gyro = Quaternion.Euler(0, 20, 0);
			Host.Run(0.5f);
			Assert.Equal(20f, World.cameraController.transform.eulerAngles.y, 2);
			Assert.True(TestGame.Player.position.x > 0.5f);

			Host.Gyro = Quaternion.Euler(-40, 0, 0);
			Host.Run(0.2f);
			Assert.True(TestGame.Player.position.y > 1.5f);

			Host.Gyro = Quaternion.Euler(40, 0, 0);
			Host.Run(0.1f);
			Assert.Equal(1f, TestGame.Player.localScale.y);
		}

		[Fact]
		public void ARunnerRidesTheTransporterToAnEndPointOutOfJumpReachAndJumpsOnOntoTheNextTile()
		{
			TestGame game = Game(false);
			Random.InitState(44);
			Host.Run(0.2f);
			// The second tile: 4.9 up and 4.3 to the right, out of a jump's reach; the floor takes the runner along.
			TransporterTile tile = Assert.IsType<TransporterTile>(Tiles()[1]);
			Vector3 ride = tile.EndPoint.position - tile.StartPoint.position;
			Assert.True(ride.y > 4 && ride.x > 4);

			// On at 2.5 s, then 8 s of ride, the railing in front of the runner.
			Host.Run(11);
			Vector3 offset = TestGame.Player.position - tile.EndPoint.position;
			Assert.InRange(offset.x, -1, 1);
			Assert.InRange(offset.z, -1, 1);
			Assert.Equal(-0.5f, offset.y, 2);
			// Over the front rail onto the next tile, level with the end point.
			Scene.Tap(1650, 810);
			Host.Run(1);
			Assert.True(TestGame.Player.position.z > tile.EndPoint.position.z + 2);
			Assert.Equal(tile.EndPoint.position.y - 0.5f, TestGame.Player.position.y, 2);
			Assert.Equal(3, game.Lives);
		}

		[Fact]
		public void CrossingTheStageBorderRaisesTheStageFor100Points()
		{
			TestGame game = Game(false);
			Host.Run(0.2f);
			// Each tile reached adds one ahead; the 15th added is the border.
			for (int i = 0; i < 10 && Object.FindObjectOfType<StageBorder>() == null; i++) Reach(Tiles()[4]);
			Reach(Object.FindObjectOfType<StageBorder>());
			float score = game.Score;
			Assert.Equal(1, game.Stage);

			Host.Run(1.5f);
			Assert.Equal(2, game.Stage);
			Assert.True(game.Score - score >= 100 * 4);
		}

		[Fact]
		public void ACoinGivesItsPointsAndItsParticleDiesOnTime()
		{
			TestGame game = Game(false);
			World.optionsData.GameMode = (int)GameMode.GoldRush;
			Host.Run(1.4f);
			BaseCollectable coin = Tiles()[0].GetComponentInChildren<BaseCollectable>();
			GameObject particle = coin.CollectParticle;
			float score = game.Score;

			Host.Run(0.3f);
			Assert.False(coin);
			Assert.Equal(score + 0.3f * 4 + 25 * 4, game.Score, 2);
			Assert.True(particle.activeSelf);
			Host.Run(1);
			Assert.False(particle);
		}

		[Fact]
		public void ThreeFallsEndInGameOver2WithTheScoreListedAndANewAchievementSaved()
		{
			TestGame game = Game(false);
			Host.Run(0.1f);
			game.Score = 10000;
			for (int fall = 0; fall < 3; fall++)
			{
				TestGame.Player.position = new Vector3(0, -61, 0);
				Host.Frame();
				while (game.TodTimer > 0 && Application.loadedLevelName == "GameScene") Host.Frame();
			}
			Assert.Equal("GameOver2", Application.loadedLevelName);
			Host.Frame();
			Assert.StartsWith("10000\n", Text("BaseScore"));
			Assert.Equal("EASY", Text("DifficultyText"));

			Scene.Restart("GameOver2");
			Host.Frame();
			Transform first = GameObject.Find("Achievment(Clone)").transform;
			Assert.Equal("Score: 10000\n", first.GetComponentInChildren<TextMesh>().text);
			Assert.True(first.FindChild("HasRenderer").gameObject.activeSelf);
			Assert.False(first.FindChild("HasNotRenderer").gameObject.activeSelf);
		}

		[Fact]
		public void ABallLandingOnALookedAtPlateScoresTheComboOneOnAnUnlookedPlateCostsALife()
		{
			Random.InitState(5);
			Scene.Start("BallScene");
			World.optionsData.UseVR = true;
			ThisGame game = Object.FindObjectOfType<ThisGame>();
			Host.Frame();
			for (int i = 0; i < 400 && game.Combo == 0; i++)
			{
				Transform plate = game.Plates[game.BaseBall.ToPlateID].transform;
				Host.Gyro = Quaternion.LookRotation(plate.position - World.cameraController.InUseCamera.transform.position);
				Host.Frame();
			}
			// The combo, 1, times 1 + difficulty.
			Assert.Equal(1, game.Combo);
			Assert.Equal(2f, game.Score);

			Host.Gyro = Quaternion.identity; // over the plates
			for (int i = 0; i < 300 && game.Lives == 3; i++) Host.Frame();
			Assert.Equal(2, game.Lives);
			Assert.Equal(2f, game.Score);
		}

		[Theory]
		[InlineData(true, 1)]
		[InlineData(false, 2)]
		public void TheTutorialsColourTheirFiguresInTheWorldColourAndFitVRAndTheControlKind(bool vr, int kind)
		{
			Game(vr);
			World.optionsData.NonVRControllKind = kind;
			Host.Frame();

			foreach (string figure in new[] { "WalkFigur", "JumpFigur", "CrouchFigur" })
				Assert.Equal(TestGame.worldColor, GameObject.Find(figure).renderer.materials[0].color);
			Assert.Equal(vr ? Val_String.getWalkTutorial() : Val_String.getWalkTutorialPad(), Text("WalkText"));
			Assert.Equal(vr ? Val_String.getJumpTutorialVR() : Val_String.getJumpTutorialNonVR(), Text("JumpText"));
			Assert.Equal(vr ? Val_String.getCrouchTutorialVR() : Val_String.getCrouchTutorialNonVR(), Text("CrouchText"));
			Assert.Equal(vr ? "Walk_VR" : "Walk_Pad", GameObject.Find("WalkSign").renderer.material.name);
			Assert.Equal(vr ? "Jump_VR" : "Jump_NonVR", GameObject.Find("JumpSign").renderer.material.name);
		}

		[Fact]
		public void TheSmallPartsRunWhereTheRunHoldsThem()
		{
			Game(true);
			Host.Gyro = Quaternion.Euler(0, 20, 0);
			Host.Run(0.1f);

			Assert.Equal(Text("JumpText"), Text("JumpSchatten"));
			Assert.Equal(20f, GameObject.Find("JumpText").transform.eulerAngles.y, 2);
			Assert.Equal(4, GameObject.Find("JumpSign").GetComponent<MeshFilter>().mesh.vertices.Length);
			Color plane = GameObject.Find("RingPlane").renderer.materials[0].color;
			Assert.Equal(new Color(TestGame.worldColor.r, TestGame.worldColor.g, TestGame.worldColor.b, 0.5f), plane);
		}
	}
}
