using UnityEngine;

/// <summary>
/// The game scenes: the jump-and-run, its game over list and the ball game.
/// The course runs along +z, 6 wide. A tile's StartPoint and EndPoint lie 1.5 above its floor's
/// top, as TransporterTile's code has it: its transporter starts 1.5 up and ahead of the tile's
/// root (on the floor) and ends on the EndPoint, so the transporter's floor, 1.5 below its centre,
/// starts level with the tile's floor and ends level with the next one. A player put on a
/// StartPoint (the first respawn) or 2 above one (a tile's respawn) falls onto the floor.
/// </summary>
public static partial class Scenes
{
    static void GameScene()
    {
        World();
        TestGame game = new GameObject("TestGame").AddComponent<TestGame>();
        game.worldMaterials = new[] { Mat("Welt_Gras"), Mat("Welt_Stein"), Mat("Welt_Lava") };
        game.worldMaterialTrans = Mat("Welt_Glas");

        RandomGenerator generator = new GameObject("RandomGenerator").AddComponent<RandomGenerator>();
        generator.StartPoint = Point("StartPoint", generator.transform, new Vector3(0, 1.5f, 0));
        generator.startTile = StartTile();
        generator.Prefabs = new BaseRandomTile[] { SimpleSpike(), SimpleYTile(), WallJump(), TransporterTile() };
        generator.stageBorder = StageBorder();
        generator.BaseCoin = BaseCoin();
        // The dungeon of optic mode 1: a ring of the tunnel every 100 units and the plane behind.
        generator.BaseRing = Part("BaseRing", null, Vector3.zero, new Vector3(40, 40, 100));
        generator.BaseRing.AddComponent<MeshRenderer>();
        generator.BaseRing.AddComponent<AdjustMaterial>().TilingMain = new Vector2(4, 10);
        generator.BaseRing.SetActive(false);
        generator.RingPlane = Part("RingPlane", null, new Vector3(0, 0, -10), new Vector3(40, 40, 0.1f));
        generator.RingPlane.AddComponent<MeshRenderer>();
        generator.RingPlane.AddComponent<Alpha>().alpha = 0.5f;
        generator.RingPlane.SetActive(false);

        GameObject player = Part("Player", null, generator.StartPoint.position, new Vector3(1, 2, 1));
        player.AddComponent<CharacterController>();
        player.AddComponent<CharacterMotor>();
        player.AddComponent<JnRPlayerProperties>();
        player.AddComponent<PlayerRandomTileCollider>();
        Transform eyes = CameraRig(player.transform, new Vector3(0, 0.4f, 0)).transform; // 1.8 above the feet

        // The tutorials beside the start tile; the jump sign hangs over the track, the crouch sign stands low on it.
        Transform station = Part("WalkTutorial", null, new Vector3(-6, 0, 6), Vector3.one).transform;
        WalkTutorial walk = Part("WalkFigur", station, new Vector3(0, 1, 4), new Vector3(0.6f, 2, 0.6f)).AddComponent<WalkTutorial>();
        walk.ToColor = new Renderer[] { walk.gameObject.AddComponent<MeshRenderer>() };
        TutorialSigns("Walk", new Vector3(-6, 3.5f, 6), new Vector3(-6, 5, 6), StartUpTextEnum.WalkTutorial, StartUpMaterialEnum.WalkTutorial, eyes, "Walk_VR", "Walk_Stick", "Walk_Pad");

        station = Part("JumpTutorial", null, new Vector3(6, 0, 6), Vector3.one).transform;
        Floor(station, 0, -4.5f, 4.5f, 1.5f);
        GameObject figure = Box("JumpFigur", station, new Vector3(0, 1, 4), new Vector3(0.6f, 2, 0.6f));
        figure.AddComponent<Rigidbody>();
        figure.AddComponent<JumpTutorial>().ToColor = new[] { figure.renderer };
        FreezeRotation upright = figure.AddComponent<FreezeRotation>();
        upright.X = true;
        upright.Z = true;
        TutorialSigns("Jump", new Vector3(6, 3.5f, 6), new Vector3(0, 5, 5), StartUpTextEnum.JumpTutorial, StartUpMaterialEnum.JumpTutorial, eyes, "Jump_VR", "Jump_NonVR");

        station = Part("CrouchTutorial", null, new Vector3(-6, 0, 16), Vector3.one).transform;
        CrouchTutorial crouch = Part("CrouchFigur", station, new Vector3(0, 0.5f, 0), new Vector3(0.6f, 1, 0.6f)).AddComponent<CrouchTutorial>();
        crouch.ToColor = new Renderer[] { crouch.gameObject.AddComponent<MeshRenderer>() };
        TutorialSigns("Crouch", new Vector3(-6, 2.5f, 16), new Vector3(0, 0.5f, 3), StartUpTextEnum.CrouchTutorial, StartUpMaterialEnum.CrouchTutorial, eyes, "Crouch_VR", "Crouch_NonVR");
    }

    /// <summary>A tutorial's text (turning with the head, with its shadow) and its sign, a generated sprite.</summary>
    static void TutorialSigns(string name, Vector3 textPlace, Vector3 signPlace, StartUpTextEnum text, StartUpMaterialEnum sign, Transform eyes, params string[] materials)
    {
        TextMesh label = Text(name + "Text", null, textPlace, "");
        label.gameObject.AddComponent<StartUpText>().enu = text;
        SameRotationAs turn = label.gameObject.AddComponent<SameRotationAs>();
        turn.Ref = eyes;
        turn.FixX = true;
        turn.FixZ = true;
        Text(name + "Schatten", label.transform, new Vector3(0.05f, -0.05f, 0.05f), "").gameObject.AddComponent<SameAsParentText>();
        GameObject board = Part(name + "Sign", null, signPlace, new Vector3(2, 1, 1));
        board.AddComponent<MeshFilter>();
        board.AddComponent<MeshRenderer>();
        board.AddComponent<GeneratedSprite>();
        StartUpMaterial startUp = board.AddComponent<StartUpMaterial>();
        startUp.enu = sign;
        startUp.materials = System.Array.ConvertAll(materials, Mat);
    }

    static Transform Point(string name, Transform parent, Vector3 position) { return Part(name, parent, position, Vector3.one).transform; }

    /// <summary>A floor piece 0.5 thick with its top at top, from z from to z to.</summary>
    static Renderer Floor(Transform parent, float top, float from, float to, float width)
    {
        return Box("Floor", parent, new Vector3(0, top - 0.25f, (from + to) / 2), new Vector3(width, 0.5f, to - from)).renderer;
    }

    /// <summary>A tile's root with its start trigger: the StartPoint, reaching from the floor 3 up.</summary>
    static T Tile<T>(string name, Vector3 start, float bonus) where T : BaseRandomTile, new()
    {
        T tile = new GameObject(name).AddComponent<T>();
        tile.BonusPoints = bonus;
        tile.StartPoint = Part("StartPoint", tile.transform, start, new Vector3(6, 3, 0.5f)).transform;
        tile.StartPoint.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        tile.StartPoint.tag = "RandomWorldTileStartPoint";
        return tile;
    }

    static T Prefab<T>(T component) where T : Component
    {
        Host.Prefab(component.gameObject);
        return component;
    }

    static StartTile StartTile()
    {
        StartTile tile = Tile<StartTile>("StartTile", Vector3.zero, 0);
        tile.WorldRenderers = new[] { Floor(tile.transform, -1.5f, 0, 15, 6) };
        tile.EndPoint = Point("EndPoint", tile.transform, new Vector3(0, 0, 15));
        tile.CoinTransforms = new[] { Point("CoinPlace", tile.transform, new Vector3(0, -0.5f, 10)) };
        return Prefab(tile);
    }

    static SimpleSpike SimpleSpike()
    {
        SimpleSpike tile = Tile<SimpleSpike>("SimpleSpike", Vector3.zero, 10);
        tile.GenerationWahrscheinlichkeitenVector = new float[] { 3, 3, 3, 3, 3 };
        tile.WorldRenderers = new[] { Floor(tile.transform, -1.5f, 0, 10, 6) };
        tile.BasePlate = tile.WorldRenderers[0].transform;
        GameObject spikes = Part("Spikes", tile.transform, new Vector3(0, -1.25f, 5), new Vector3(6, 0.5f, 0.5f));
        spikes.AddComponent<BoxCollider>().isTrigger = true;
        spikes.AddComponent<MeshRenderer>();
        spikes.AddComponent<SpikeRenderer>();
        tile.Spikes = spikes.transform;
        tile.Text = Text("Text", tile.transform, new Vector3(0, 1.5f, 5), "");
        tile.EndPoint = Point("EndPoint", tile.transform, new Vector3(0, 0, 10));
        tile.CoinTransforms = new[] { Point("CoinPlace", tile.transform, new Vector3(0, 0.5f, 5)) };
        return Prefab(tile);
    }

    /// <summary>A stem that forks: the left branch (Tile1) tilts, the right one (Tile2) leads on.</summary>
    static SimpleYTile SimpleYTile()
    {
        SimpleYTile tile = Tile<SimpleYTile>("SimpleYTile", Vector3.zero, 15);
        tile.GenerationWahrscheinlichkeitenVector = new float[] { 2, 2, 2, 2, 2 };
        Renderer stem = Floor(tile.transform, -1.5f, 0, 5, 6);
        tile.Tile = stem.transform;
        tile.ConnectPoint1a = Point("ConnectPoint1a", tile.transform, new Vector3(-1.5f, -1.5f, 5));
        tile.ConnectPoint2a = Point("ConnectPoint2a", tile.transform, new Vector3(1.5f, -1.5f, 5));
        tile.Tile1 = Point("Tile1", tile.transform, new Vector3(-1.5f, -1.5f, 5));
        tile.ConnectPoint1b = Point("ConnectPoint1b", tile.Tile1, Vector3.zero);
        tile.Tile2 = Point("Tile2", tile.transform, new Vector3(1.5f, -1.5f, 5));
        tile.ConnectPoint2b = Point("ConnectPoint2b", tile.Tile2, Vector3.zero);
        tile.WorldRenderers = new[] { stem, Floor(tile.Tile1, 0, 0, 5, 3), Floor(tile.Tile2, 0, 0, 5, 3) };
        tile.EndPoint = Point("EndPoint", tile.Tile2, new Vector3(0, 1.5f, 5));
        tile.CoinTransforms = new[] { Point("CoinPlace", tile.transform, new Vector3(0, -0.5f, 2.5f)), Point("CoinPlace", tile.Tile1, new Vector3(0, 1, 4)) };
        return Prefab(tile);
    }

    /// <summary>A gap to jump, walls beside it from normal on, beside the landing from hard on.</summary>
    static WallJump WallJump()
    {
        WallJump tile = Tile<WallJump>("WallJump", Vector3.zero, 20);
        tile.GenerationWahrscheinlichkeitenVector = new float[] { 1, 1, 2, 2, 2 };
        tile.NormalWall1 = Box("NormalWall1", tile.transform, new Vector3(-3.25f, 0, 5), new Vector3(0.5f, 3, 2)).transform;
        tile.NormalWall2 = Box("NormalWall2", tile.transform, new Vector3(3.25f, 0, 5), new Vector3(0.5f, 3, 2)).transform;
        tile.HardWall1 = Box("HardWall1", tile.transform, new Vector3(-3.25f, 0, 9), new Vector3(0.5f, 3, 6)).transform;
        tile.HardWall2 = Box("HardWall2", tile.transform, new Vector3(3.25f, 0, 9), new Vector3(0.5f, 3, 6)).transform;
        tile.WorldRenderers = new[] { Floor(tile.transform, -1.5f, 0, 4, 6), Floor(tile.transform, -1.5f, 6, 12, 6),
            tile.NormalWall1.renderer, tile.NormalWall2.renderer, tile.HardWall1.renderer, tile.HardWall2.renderer };
        tile.Text = Text("Text", tile.transform, new Vector3(0, 1.5f, 5), "J U M P");
        tile.PossibleEndPoints = new[] { Point("EndPointLeft", tile.transform, new Vector3(-1.5f, 0, 12)), Point("EndPoint", tile.transform, new Vector3(0, 0, 12)), Point("EndPointRight", tile.transform, new Vector3(1.5f, 0, 12)) };
        tile.EndPoint = tile.PossibleEndPoints[1];
        tile.CoinTransforms = new[] { Point("CoinPlace", tile.transform, new Vector3(0, 0.5f, 5)) };
        return Prefab(tile);
    }

    /// <summary>
    /// The root lies on the floor, a trigger that starts the transporter; the ride ends on the EndPoint.
    /// The tile's own floor is a strip before the platform, not under it, so that the runner stands on
    /// the platform when it goes down; a runner put back on the tile's start lands on the strip.
    /// </summary>
    static TransporterTile TransporterTile()
    {
        TransporterTile tile = Tile<TransporterTile>("TransporterTile", new Vector3(0, 1.5f, 0), 25);
        tile.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        Renderer start = Floor(tile.transform, 0, -1, 0, 6);
        tile.StartTile = start.transform;
        tile.transporter = Part("Transporter", tile.transform, new Vector3(0, 1.5f, 1.5f), Vector3.one).AddComponent<Transporter>();
        tile.WorldRenderers = new[] { start, Floor(tile.transporter.transform, -1.5f, -1.5f, 1.5f, 3) };
        // The railing holds the runner on the platform: left, right and front, 1 high, open at the back.
        tile.Gelaender = Point("Gelaender", tile.transporter.transform, new Vector3(0, -1, 0));
        Box("Left", tile.Gelaender, new Vector3(-1.45f, 0, 0), new Vector3(0.1f, 1, 3)).AddComponent<Alpha>().SetWorldMaterial = true;
        Box("Right", tile.Gelaender, new Vector3(1.45f, 0, 0), new Vector3(0.1f, 1, 3)).AddComponent<Alpha>().SetWorldMaterial = true;
        Box("Front", tile.Gelaender, new Vector3(0, 0, 1.45f), new Vector3(3, 1, 0.1f)).AddComponent<Alpha>().SetWorldMaterial = true;
        tile.ConnectPoint = Point("ConnectPoint", tile.transform, new Vector3(0, 1.5f, 3));
        tile.EndPoint = Point("EndPoint", tile.transform, new Vector3(0, 1.5f, 3));
        tile.CoinTransforms = new[] { Point("CoinPlace", tile.transform, new Vector3(0, 1, 1.5f)) };
        return Prefab(tile);
    }

    static StageBorder StageBorder()
    {
        StageBorder tile = Tile<StageBorder>("StageBorder", Vector3.zero, 0);
        tile.WorldRenderers = new[] { Floor(tile.transform, -1.5f, 0, 10, 6) };
        tile.Border = Part("Border", tile.transform, new Vector3(0, -1.5f, 5), new Vector3(6, 0.05f, 0.3f)).transform;
        tile.Border.gameObject.AddComponent<MeshRenderer>();
        tile.Text = Text("Text", tile.transform, new Vector3(0, 2.5f, 5), "");
        tile.DifficultyText = Text("DifficultyText", tile.transform, new Vector3(0, 1.5f, 5), "");
        tile.DifficultyText.gameObject.AddComponent<TextManipulator>().enu = TextManipulatorEnum.Ingame_Difficulty;
        tile.ParticleEffekt = Part("ParticleEffekt", tile.transform, new Vector3(0, 0, 5), Vector3.one);
        tile.ParticleEffekt.AddComponent<ParticleAnimator>();
        tile.ParticleEffekt.AddComponent<ParticleRenderer>();
        tile.ParticleEffekt.SetActive(false);
        tile.EndPoint = Point("EndPoint", tile.transform, new Vector3(0, 0, 10));
        return Prefab(tile);
    }

    /// <summary>The coin: a parent holding the collectable and the particles it sets off.</summary>
    static Transform BaseCoin()
    {
        GameObject coin = new GameObject("BaseCoin");
        GameObject diamond = Part("BaseCollectable", coin.transform, Vector3.zero, new Vector3(0.5f, 0.5f, 0.5f));
        diamond.AddComponent<BoxCollider>().isTrigger = true;
        diamond.AddComponent<MeshRenderer>();
        BaseCollectable collectable = diamond.AddComponent<BaseCollectable>();
        collectable.PermanentParticles = Part("PermanentParticles", diamond.transform, Vector3.zero, Vector3.one);
        collectable.PermanentParticles.AddComponent<ParticleRenderer>();
        collectable.CollectParticle = Part("CollectParticle", coin.transform, Vector3.zero, Vector3.one);
        collectable.CollectParticle.AddComponent<ParticleAnimator>();
        collectable.CollectParticle.AddComponent<ParticleRenderer>();
        collectable.CollectParticle.AddComponent<DieOnTime>().DieTime = 1;
        collectable.CollectParticle.SetActive(false);
        return Prefab(coin.transform);
    }

    static void GameOver2()
    {
        World();
        CameraRig(null, Vector3.zero);
        HighScoreList2 list = new GameObject("HighScoreList2").AddComponent<HighScoreList2>();
        list.DifficultyText = Text("DifficultyText", list.transform, new Vector3(0, 2.4f, 5), "");
        list.GamemodeText = Text("GamemodeText", list.transform, new Vector3(0, 1.2f, 5), "");
        list.BaseScore = Text("BaseScore", list.transform, new Vector3(-0.8f, -0.5f, 5), "");
        list.BaseStage = Text("BaseStage", list.transform, new Vector3(0.8f, -0.5f, 5), "");
        MenuItem("DiffDown", LAIntentEnum.HighScore2_DiffDown, -3, 2.4f, "<");
        MenuItem("DiffUp", LAIntentEnum.HighScore2_DiffUp, 3, 2.4f, ">");
        MenuItem("ModeDown", LAIntentEnum.HighScore2_ModeDown, -3, 1.2f, "<");
        MenuItem("ModeUp", LAIntentEnum.HighScore2_ModeUp, 3, 1.2f, ">");
        MenuItem("StartAgain", LAIntentEnum.Hauptmenu_StartGame, 3, -1.2f, TextManipulatorEnum.Highscore_StartAgain);

        // The grid of achievements on the right, its columns along z.
        AchievmentRenderer achievments = new GameObject("AchievmentRenderer").AddComponent<AchievmentRenderer>();
        achievments.transform.position = new Vector3(8, 4, 2);
        achievments.BaseObject = Part("Achievment", achievments.transform, Vector3.zero, Vector3.one);
        Text("AchievmentText", achievments.BaseObject.transform, new Vector3(0, 0, 0.5f), "");
        Part("HasRenderer", achievments.BaseObject.transform, new Vector3(0, 0, -1), new Vector3(0.1f, 0.8f, 0.8f)).AddComponent<MeshRenderer>();
        Part("HasNotRenderer", achievments.BaseObject.transform, new Vector3(0, 0, -1), new Vector3(0.1f, 0.8f, 0.8f)).AddComponent<MeshRenderer>();
    }

    /// <summary>The plates under the rig: ThisGame copies BasePlate to x = i % 3, z = i / 3.</summary>
    static void BallScene()
    {
        World();
        ThisGame game = new GameObject("ThisGame").AddComponent<ThisGame>();
        LABasePlate plate = Box("BasePlate", null, Vector3.zero, new Vector3(0.9f, 0.1f, 0.9f)).AddComponent<LABasePlate>();
        plate.LookAble.lookClickReaktionen = LookClickReaktionen.HeritageUpdate; // on from the click until the look leaves
        plate.LookAble.NeededLookTime = 0.1f;
        plate.Da = Part("Da", plate.transform, Vector3.zero, Vector3.one);
        plate.Da.AddComponent<MeshRenderer>();
        plate.Weg = Part("Weg", plate.transform, Vector3.zero, Vector3.one);
        plate.Weg.AddComponent<MeshRenderer>();
        game.BasePlate = plate;

        game.BaseBall = Part("BaseBall", null, Vector3.zero, new Vector3(0.3f, 0.3f, 0.3f)).AddComponent<Ball>();
        game.BaseBall.gameObject.AddComponent<MeshRenderer>();
        Part("Vorschau", game.BaseBall.transform, Vector3.zero, Vector3.one).AddComponent<LineRenderer>();
        game.BaseBall.DieParticles = Part("DieParticles", null, Vector3.zero, Vector3.one);
        game.BaseBall.DieParticles.AddComponent<ParticleRenderer>();
        game.BaseBall.DieParticles.AddComponent<DieOnTime>().DieTime = 1;
        Host.Prefab(game.BaseBall.DieParticles);

        CameraRig(null, new Vector3(1, 2.5f, -2));
    }
}
