/*
 * Builds small courses in code and runs the jump-and-run on them. Tile makes a tile with a trigger
 * start point, a floor, an end point 10 ahead and one coin place. Spike adds a trigger strip and a
 * text to that. Course wires a TestGame and a RandomGenerator, registers the start tile, the coin
 * and the given kinds as prefabs, and places a player. The constructor resets Host, seeds Random
 * and uses a fresh save folder with fresh options and achievements, so each test starts from the
 * same world. Tests then run frames and check tile chaining, weighted and crazy tile choice,
 * lives, jumping, stepping and crouch scoring.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Tests
{
	// The jump-and-run's rules on small courses built here: tiles 10 long and 6 wide, the floor's
	// top at y 0, the start point trigger at the tile's root.
	[Collection("Statics")]
	public class RunTests
	{
		public RunTests()
		{
			Host.Reset();
			// A fixed seed makes the generator's tile choices repeat from run to run; the crazy
			// test reseeds for each of its rounds.
			Random.InitState(7);
			// A random folder name keeps saves written during a run apart from every other test's
			// files.
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			World.optionsData = new OptionData();
			World.optionsData.UseVR = false;
			World.optionsData.OpticMode = 0;
			// Difficulty 2 is the index the weight and crazy-mode arrays are read at unless a test
			// changes it.
			World.optionsData.Schwierigkeitsgrad = 2;
			World.achievmentData = new AchievmentData();
			World.achievmentController = new AchievmentController();
			World.achievmentController.Initialisiere();
			World.cameraController = null;
			// Clears any jump or crouch left in the shared input statics by an earlier test.
			Press(ButtonStateEnum.None, false);
		}

		private static void Press(ButtonStateEnum jump, bool crouch)
		{
			// Slot 0 of the touch button and of the check button carry jump and crouch.
			// GameInput.Update is called so the new state is read in before the next frame runs.
			InputHelper.setButton(0, jump);
			InputHelper.setCheckButton(0, crouch);
			GameInput.Update();
		}

		private static T Tile<T>(string name) where T : BaseRandomTile, new()
		{
			T tile = new GameObject(name).AddComponent<T>();
			// The start point is a thin trigger box across the tile's 6 width at the tile's root,
			// tagged as a tile start point.
			tile.StartPoint = Scenes.Part("Start", tile.transform, Vector3.zero, new Vector3(6, 1, 0.5f)).transform;
			tile.StartPoint.gameObject.AddComponent<BoxCollider>().isTrigger = true;
			tile.StartPoint.tag = "RandomWorldTileStartPoint";
			// Centred at z 5 with depth 10 and height 1, the floor spans z 0 to 10 with its top at
			// y 0. This is why the end point sits at z 10 and the coin place 1 above the floor's
			// middle.
			GameObject floor = Scenes.Part("Floor", tile.transform, new Vector3(0, -0.5f, 5), new Vector3(6, 1, 10));
			floor.AddComponent<BoxCollider>();
			tile.WorldRenderers = new Renderer[] { floor.AddComponent<MeshRenderer>() };
			tile.EndPoint = Scenes.Part("End", tile.transform, new Vector3(0, 0, 10), Vector3.one).transform;
			tile.CoinTransforms = new[] { Scenes.Part("CoinPlace", tile.transform, new Vector3(0, 1, 5), Vector3.one).transform };
			return tile;
		}

		private static SimpleSpike Spike()
		{
			SimpleSpike tile = Tile<SimpleSpike>("Spike");
			// The spike strip covers the full width at z 5, from y 0 to 0.5, as a trigger so
			// touching it is detected without blocking the runner.
			GameObject spikes = Scenes.Part("Spikes", tile.transform, new Vector3(0, 0.25f, 5), new Vector3(6, 0.5f, 0.5f));
			spikes.AddComponent<BoxCollider>().isTrigger = true;
			spikes.AddComponent<SpikeRenderer>();
			tile.Spikes = spikes.transform;
			tile.Text = Scenes.Part("Text", tile.transform, new Vector3(0, 2, 5), Vector3.one).AddComponent<TextMesh>();
			tile.Text.gameObject.AddComponent<MeshRenderer>();
			return tile;
		}

		private static Transform Player(bool floor)
		{
			// The optional floor runs from z 0 to 100 with its top at y 0. The player box is 2
			// tall and centred at y 1, so it stands on y 0. Course builds its player without this
			// floor, because the tiles carry the floor there.
			if (floor) Scenes.Part("Floor", null, new Vector3(0, -0.5f, 50), new Vector3(6, 1, 100)).AddComponent<BoxCollider>();
			GameObject player = Scenes.Part("Player", null, new Vector3(0, 1, 0), new Vector3(1, 2, 1));
			player.AddComponent<CharacterController>();
			player.AddComponent<CharacterMotor>();
			player.AddComponent<JnRPlayerProperties>();
			player.AddComponent<PlayerRandomTileCollider>();
			return player.transform;
		}

		// The game, the generator with these tile kinds, the player on the start tile.
		private static TestGame Course(GameMode mode, params BaseRandomTile[] kinds)
		{
			World.optionsData.GameMode = (int)mode;
			TestGame game = new GameObject("Game").AddComponent<TestGame>();
			// The material is named Welt so the placement test can check that generated tiles get
			// the game's world material.
			Material welt = new Material();
			welt.name = "Welt";
			game.worldMaterials = new[] { welt };
			RandomGenerator generator = new GameObject("Generator").AddComponent<RandomGenerator>();
			generator.StartPoint = generator.transform;
			GameObject coin = new GameObject("Coin");
			generator.BaseCoin = coin.transform;
			generator.startTile = Tile<StartTile>("StartTile");
			generator.Prefabs = kinds;
			// The coin, the start tile and each kind go through Host.Prefab, and the copies the
			// generator makes carry Unity's "(Clone)" suffix, which the assertions match by name.
			Host.Prefab(coin);
			Host.Prefab(generator.startTile.gameObject);
			foreach (BaseRandomTile kind in kinds) Host.Prefab(kind.gameObject);
			Player(false);
			return game;
		}

		private static bool RunUntil(Func<bool> done, int frames)
		{
			// Stops at the first frame where done holds, or after frames frames. done is checked
			// once more on return, so a caller can assert that the condition was reached in time.
			for (int i = 0; i < frames && !done(); i++) Host.Frame();
			return done();
		}

		private static string[] Kinds()
		{
			// The first tile found is the start tile in the order these tests rely on. Skipping it
			// leaves the names of the generated tiles.
			return Object.FindObjectsOfType<BaseRandomTile>().Skip(1).Select(t => t.name).ToArray();
		}

		[Fact]
		public void EachTileStartsOnThePreviousEndWithWorldMaterialAndGoldRushCoins()
		{
			Course(GameMode.GoldRush, Spike());
			Host.Run(0.2f);

			BaseRandomTile[] tiles = Object.FindObjectsOfType<BaseRandomTile>();
			// After 0.2 s there are seven tiles: the start tile plus six generated ones.
			Assert.Equal(7, tiles.Length);
			for (int i = 0; i < tiles.Length; i++)
			{
				Assert.True(tiles[i].isInitialized);
				// Every start point lies within 1 mm of the previous tile's end point, so the
				// course is one unbroken chain.
				if (i > 0) Assert.True(Vector3.Distance(tiles[i - 1].EndPoint.position, tiles[i].StartPoint.position) < 0.001f);
				Assert.Equal("Welt", tiles[i].WorldRenderers[0].material.name);
				// In GoldRush every tile carries a coin copy placed on its coin place.
				Transform coin = tiles[i].transform.FindChild("Coin(Clone)");
				Assert.True(Vector3.Distance(tiles[i].CoinTransforms[0].position, coin.position) < 0.001f);
			}
		}

		[Theory]
		[InlineData(0, "Easy(Clone)")]
		[InlineData(3, "Hard(Clone)")]
		public void TheDifficultysWeightsChooseTheTiles(int difficulty, string expected)
		{
			World.optionsData.Schwierigkeitsgrad = difficulty;
			BaseRandomTile easy = Tile<BaseRandomTile>("Easy"), hard = Tile<BaseRandomTile>("Hard");
			// The weights are indexed by difficulty. Easy has weight only at 0 and 1, Hard only at
			// 3 and 4. Difficulty 0 therefore gives six Easy tiles, and 3 gives six Hard tiles,
			// because the other kind weighs zero there.
			easy.GenerationWahrscheinlichkeitenVector = new float[] { 1, 1, 0, 0, 0 };
			hard.GenerationWahrscheinlichkeitenVector = new float[] { 0, 0, 0, 1, 1 };
			Course(GameMode.Same, easy, hard);
			Host.Run(0.2f);

			Assert.Equal(Enumerable.Repeat(expected, 6), Kinds());
		}

		[Fact]
		public void CrazyModeBuildsAStageOfOneKindAllowedAtTheDifficulty()
		{
			HashSet<string> stages = new HashSet<string>();
			for (int seed = 0; seed < 6; seed++)
			{
				Host.Reset();
				Random.InitState(seed);
				BaseRandomTile c = Tile<BaseRandomTile>("C");
				// C is barred at index 2, the difficulty the constructor set. Over six seeds every
				// stage must be six tiles of one kind, and the kinds seen must be exactly A and B,
				// never C.
				c.AvailableInCrasyMode = new bool[] { true, true, false, true, true };
				Course(GameMode.Crazy, Tile<BaseRandomTile>("A"), Tile<BaseRandomTile>("B"), c);
				Host.Run(0.2f);

				string[] kinds = Kinds().Distinct().ToArray();
				Assert.Equal(6, Kinds().Length);
				Assert.Single(kinds);
				stages.Add(kinds[0]);
			}
			Assert.Equal(new[] { "A(Clone)", "B(Clone)" }, stages.OrderBy(s => s));
		}

		[Fact]
		public void ASpikeCostsALifeTheRunGoesOnFromTheSecondLastTileStartAfterThePause()
		{
			TestGame game = Course(GameMode.Same, Spike());

			// The runner moves forward with no input. Lives start at 3 and drop to 2 on the spike,
			// within 300 frames.
			Assert.True(RunUntil(() => game.Lives == 2, 300));
			Assert.Equal(2, game.Lives);
			// The start tile's start, 2 up; the spike lay on the tile after it.
			Assert.True(Vector3.Distance(new Vector3(0, 2, 0), TestGame.Player.position) < 0.001f);
			// During the pause the player stays at (0, 2, 0); 3.5 s after the hit it has run past
			// z 1.
			Host.Run(2.5f);
			Assert.True(Vector3.Distance(new Vector3(0, 2, 0), TestGame.Player.position) < 0.001f);
			Host.Run(1f);
			Assert.True(TestGame.Player.position.z > 1);
		}

		[Fact]
		public void AFallBelowMinus60CostsALife()
		{
			TestGame game = Course(GameMode.Same, Tile<BaseRandomTile>("Plain"));
			// Waiting until z passes 11 puts the player beyond the 10-long start tile, on the
			// first plain tile.
			Assert.True(RunUntil(() => TestGame.Player.position.z > 11, 300));

			// At y -59.9 the player is just above the limit. One frame still shows 3 lives; 0.2 s
			// of falling crosses -60, costs a life and sets the player back at (0, 2, 0).
			TestGame.Player.position = new Vector3(0, -59.9f, 11);
			Host.Frame();
			Assert.Equal(3, game.Lives);
			Host.Run(0.2f);

			Assert.Equal(2, game.Lives);
			Assert.True(Vector3.Distance(new Vector3(0, 2, 0), TestGame.Player.position) < 0.001f);
		}

		[Fact]
		public void TheJumpLeavesOnlyFromTheGround()
		{
			Transform player = Player(true);
			Host.Run(0.1f);
			float y = player.position.y;
			// The jump is pressed for one frame only, then released; on the floor it lifts the
			// player more than 0.3 within 0.1 s.
			Press(ButtonStateEnum.PressedEnter, false);
			Host.Frame();
			Press(ButtonStateEnum.None, false);
			Host.Run(0.1f);
			Assert.True(player.position.y > y + 0.3f);

			Host.Reset();
			player = Player(false);
			Host.Run(0.1f);
			y = player.position.y;
			// Without a floor the player is falling, and the same press must not stop the drop: no
			// jump starts in the air.
			Press(ButtonStateEnum.PressedEnter, false);
			Host.Frame();
			Assert.True(player.position.y < y);
		}

		[Fact]
		public void TheRunnerStepsOntoAStepLowerThanStepOffsetAndAWallStopsIt()
		{
			Transform player = Player(true);
			// The step is 0.2 high and runs from z 3 onward. The wall covers y 0.2 to 1.2 and
			// starts at z 7.75. The runner rises onto the step to centre y 1 + 0.2 = 1.2 and is
			// stopped with its centre at 7.75 - 0.5 = 7.25.
			Scenes.Box("Step", null, new Vector3(0, 0.1f, 53), new Vector3(6, 0.2f, 100));
			Scenes.Box("Wall", null, new Vector3(0, 0.7f, 8), new Vector3(6, 1, 0.5f));
			Host.Run(3);

			Assert.Equal(1.2f, player.position.y, 3);
			Assert.Equal(7.25f, player.position.z, 3);
		}

		[Fact]
		public void CrouchingShrinksSlowsAndDividesThePointsByFive()
		{
			Transform player = Player(true);
			Host.Run(0.5f);
			float standing = player.position.z;
			Press(ButtonStateEnum.None, true);
			Host.Run(0.5f);

			// In 0.5 s crouched the runner covers half the distance of the first 0.5 s standing,
			// so crouching halves the speed.
			Assert.Equal(standing / 2, player.position.z - standing, 3);
			Assert.Equal(1f, player.localScale.y);
			// The scale drops from 2 to 1 and the centre to 0.5, so the crouched body rests on the
			// floor at y 0.
			Assert.Equal(0.5f, player.position.y, 2);

			TestGame game = new GameObject("Game").AddComponent<TestGame>();
			// The same call adds 30 while crouched and 150 standing; 150 / 5 = 30, so the total is
			// 30 + 150 = 180.
			game.AddPointsToScore(25, true, true);
			Assert.Equal(30f, game.Score, 3);
			Press(ButtonStateEnum.None, false);
			game.AddPointsToScore(25, true, true);
			Assert.Equal(180f, game.Score, 3);
		}
	}
}
