/*
 * Runs one play session: it holds score, stage and lives, runs a short freeze after each lost
 * life, and ends the session by saving a highscore and changing scene. While no freeze is running,
 * each frame checks for a fall or hit, adds time-based points and lets the achievement controller
 * test this instance. The demo countdown runs every frame regardless. Static fields share the
 * player, its properties, the world color and the world materials with scripts such as Alpha and
 * BaseCollectable.
 */
using UnityEngine;

public class TestGame : MonoBehaviour
{
	/// <summary>
	/// Fall height below which a life is lost, demo length in seconds, and freeze length in seconds
	/// after a lost life.
	/// </summary>
	private const float ResetHeight = -60f;
    private const float ResetDemotimer = 90f;
    private const float ResetTodtimer = 3;
    public float Score;

    public int Stage = 1;
    private int lives =1;
    public bool LifeChanges;

    public float DemoTimer = 90;

    [HideInInspector]
    public float TodTimer;
    private float SpeedForDie = 0;

    public Vector3 lastRandomTileStart = new Vector3();
    public Vector3 secondLastRandomTileStart = new Vector3();

    /// <summary>
    /// Setting this shifts the old value into secondLastRandomTileStart. After starts A then B, a
    /// respawn goes to A, the tile before the latest.
    /// </summary>
    public Vector3 LastRandomTileStart
    {
        get { return lastRandomTileStart; }
        set
        {
            secondLastRandomTileStart = lastRandomTileStart;
            lastRandomTileStart = value;
        }
    }

    #region static

    public static Transform Player = null;
    public static JnRPlayerProperties PlayerProperties = null;

    public static Difficulty difficulty
    {
        get
        {
            // Schwierigkeitsgrad 0 to 4 maps onto the five Difficulty values; any other number
            // falls back to easy, as an unknown GameMode falls back to Same below.
            if (World.optionsData.Schwierigkeitsgrad == 0) return Difficulty.veryEasy;
            if (World.optionsData.Schwierigkeitsgrad == 1) return Difficulty.easy;
            if (World.optionsData.Schwierigkeitsgrad == 2) return Difficulty.normal;
            if (World.optionsData.Schwierigkeitsgrad == 3) return Difficulty.hard;
            if (World.optionsData.Schwierigkeitsgrad == 4) return Difficulty.veryHard;

            return Difficulty.easy;



        }
    }
    public static GameMode gameMode
    {
        get
        {
            if (World.optionsData.GameMode == 0) return GameMode.Same;
            if (World.optionsData.GameMode == 1) return GameMode.Change;
            if (World.optionsData.GameMode == 2) return GameMode.GoldRush;
            if (World.optionsData.GameMode == 3) return GameMode.Crazy;

            return GameMode.Same;

        }
    }

    public static Color worldColor = new Color(0, 0, 1);

    public static Material WorldMaterial = null;
    public static Material WorldMaterialTrans = null;
    #endregion

    #region Properties

    /// <summary>
    /// Only a decrease starts the ResetTodtimer freeze and stops player movement. Every set flags
    /// LifeChanges, and reaching zero or below records the highscore and loads the game over scene.
    /// </summary>
    public int Lives
    {
        get { return lives; }
        set
        {
            if (lives > value)
            {                
                TodTimer = ResetTodtimer;
                Player.GetComponent<CharacterMotor>().EnableMovement(false);
            }

            lives = value;
            LifeChanges = true;

            if (lives <= 0)
            {
                AddHighscore();
                GameOver();
            }
        }
    }

    #endregion

    #region Unity Implementation

    /// <summary>
    /// Start this instance.
    /// </summary>
    private void Start()
    {

        GameInput.Initialisiere();
        StartAgain();

        RenderSettings.ambientLight = new Color(.75f, .75f, .75f);
        worldColor = Helper.GetRandomAcceptableColor();

        NewWorldMaterial();
        WorldMaterialTrans = worldMaterialTrans;
        
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    private void Update()
    {
       
        // Cleared first, so LifeChanges reads true only until this Update runs again.
        LifeChanges = false;
        if (TodTimer <= 0)
        {
            TestPlayer();
            UpdateScore();
            World.achievmentController.TestAchievents(this);
        }
        else
        {

            // At 60 fps the three-second freeze lasts about 180 frames. Movement returns in the
            // frame the timer runs out, and the checks resume in the next frame.
            TodTimer -= Time.deltaTime;
            if (TodTimer <= 0)
            {
                Player.GetComponent<CharacterMotor>().EnableMovement(true);
            }

        }

        UpdateDemo();
    }

    private void FixedUpdate()
    {
        GameInput.Update();
    }
    #endregion

    #region stuff
    /// <summary>
    /// Tests the player.
    /// </summary>
    private void TestPlayer()
    {
        // Lives-- goes through the setter, so it also starts the freeze or ends the game.
        if (Player.position.y < ResetHeight || PlayerProperties.gotHit)
        {
            
            Lives--;
            PlayerProperties.gotHit = false;
            Player.transform.position = secondLastRandomTileStart;
        }
    }

    /// <summary>
    /// Updates the score.
    /// </summary>
    void UpdateScore()
    {
        AddPointsToScore(Time.deltaTime, true, true);
    }

    /// <summary>
    /// Updates the demo.
    /// </summary>
    void UpdateDemo()
    {

        if (World.IsDemoversion)
        {
            DemoTimer -= Time.deltaTime;
            // The level ends once less than one second remains, so a 90 second demo plays about 89
            // seconds.
            if (DemoTimer < 1)
            {
                AddHighscore();
                Application.LoadLevel("DemoEndScene");
            }
        }
    }

    /// <summary>
    /// Adds the points to score.
    /// </summary>
    /// <param name="add">Add.</param>
    /// <param name="diffMultiplikator">If set to <c>true</c> diff multiplikator.</param>
    public void AddPointsToScore(float add, bool diffMultiplikator, bool crouchMultiplier)
    {
        // Example: difficulty 2 while crouching gives multi (1+2)/5 = 0.6, so 25 pickup points add
        // 25*0.6*2 = 30; without crouching they add 150.
        float multi = 1;
        if (diffMultiplikator)
        {
            multi = 1 + World.optionsData.Schwierigkeitsgrad;
        }

        if (crouchMultiplier)
        {
            if (PlayerProperties.IsCrouching)
            {
                multi = multi / 5;
            }
        }
        Score += add * multi * 2;        
    }

    /// <summary>
    /// Starts the again.
    /// </summary>
    private void StartAgain()
    {
        Score = 0;
        Stage = 1;
        // Goes through the setter: rising from 1 to 3 starts no freeze but does set LifeChanges.
        Lives = 3;
        DemoTimer = ResetDemotimer;
    }

    /// <summary>
    /// Games the over.
    /// </summary>
    private void GameOver()
    {
        worldColor = new Color(0, 0, 1);
        Application.LoadLevel("GameOver2");
    }

    /// <summary>
    /// Adds the highscore.
    /// </summary>
    private void AddHighscore()
    {
        // The score is truncated to int. Difficulty and mode are also passed as ints through
        // intentBetweenScreens, since both callers load a scene right after.
        World.highScoreData.AddHighScore((int)Score, Stage, (int)difficulty, gameMode);

        SaveHandler.SaveHighScoreData();

        World.intentBetweenScreens.Int1 = (int)difficulty;
        World.intentBetweenScreens.Int2 = (int)gameMode;
	}

	public static void NewWorldColor()
	{
        worldColor = Helper.GetRandomAcceptableColor();
	}

	public UnityEngine.Material[] worldMaterials;

    public UnityEngine.Material worldMaterialTrans;
	public void NewWorldMaterial()
	{
		WorldMaterial = Helper.GetRandomElementOf<UnityEngine.Material>(worldMaterials);
	}
    #endregion

}
