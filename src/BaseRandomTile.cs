using UnityEngine;

/// <summary>
/// Base of every course tile. A tile sets itself up once: difficulty, random settings, then it
/// moves its StartPoint onto the previous tile's EndPoint, gets its coins and the world material,
/// and reports isInitialized so the generator adds the next one.
/// </summary>
public class BaseRandomTile : MonoBehaviour
{
    /// <summary>
    /// Chance of a coin at each coin transform; the gold rush fills all of them.
    /// </summary>
    private const float CoinChance = 1 / 3f;

    /// <summary>
    /// Weight in the random choice, one per difficulty (veryEasy .. veryHard).
    /// </summary>
    public float[] GenerationWahrscheinlichkeitenVector = new float[] { 1, 1, 1, 1, 1 };
    /// <summary>
    /// Whether the crazy mode may pick this tile, one per difficulty.
    /// </summary>
    public bool[] AvailableInCrasyMode = new bool[] { true, true, true, true, true };
    /// <summary>
    /// Points given when the tile is removed behind the player.
    /// </summary>
    public float BonusPoints;

    public Transform StartPoint;
    public Transform EndPoint;
    /// <summary>
    /// The end points EndPointFromPossibleEndPoints chooses from.
    /// </summary>
    public Transform[] PossibleEndPoints;
    public Transform[] CoinTransforms = new Transform[0];
    /// <summary>
    /// Renderers that take the world material (texts and coins keep their own).
    /// </summary>
    public Renderer[] WorldRenderers = new Renderer[0];

    [HideInInspector]
    public bool isInitialized;
    /// <summary>
    /// Set by PlayerRandomTileCollider; cleared in LateUpdate, after RandomGenerator.Update read it.
    /// </summary>
    [HideInInspector]
    public bool hitPlayerThisFrame;

    protected TestGame Game;

    private Transform previousEndPoint;

    /// <summary>
    /// A new random value between -1 and 1 on each read.
    /// </summary>
    protected float RandomNorm
    {
        get { return 1 - 2 * Random.value; }
    }

    /// <summary>
    /// Called by RandomGenerator right after Instantiate, before any Start of the tile's parts
    /// (the Transporter keeps its start position from Start).
    /// </summary>
    public void Initialisiere(Transform previousEndPoint, TestGame game)
    {
        this.previousEndPoint = previousEndPoint;
        Game = game;
        SetUp();
    }

    /// <summary>
    /// The start tile gets no Initialisiere call: it sets itself up on its first frame.
    /// </summary>
    public virtual void Update()
    {
        if (!isInitialized)
        {
            SetUp();
        }
    }

    private void LateUpdate()
    {
        hitPlayerThisFrame = false;
    }

    /// <summary>
    /// Coins and everything else are children of the tile and go with it; nothing else to free,
    /// so the second call by the engine does no harm.
    /// </summary>
    public void OnDestroy()
    {
    }

    public virtual void ApplyDifficultySettings()
    {
    }

    public virtual void ApplyRandomSettings()
    {
    }

    /// <summary>
    /// Moves the tile so that its StartPoint sits on the previous tile's EndPoint.
    /// </summary>
    public virtual void ConnectPoints()
    {
        transform.position += previousEndPoint.position - StartPoint.position;
    }

    protected void EndPointFromPossibleEndPoints()
    {
        EndPoint = Helper.GetRandomElementOf<Transform>(PossibleEndPoints);
    }

    /// <summary>
    /// Random settings come before ConnectPoints: they turn and scale the tile (SimpleYTile closes
    /// the gaps they leave in ConnectPoints). Coins come last, at the coin transforms' final places.
    /// </summary>
    private void SetUp()
    {
        ApplyDifficultySettings();
        ApplyRandomSettings();
        ConnectPoints();
        PlaceCoins();
        foreach (Renderer r in WorldRenderers)
        {
            r.material = TestGame.WorldMaterial;
        }
        isInitialized = true;
    }

    private void PlaceCoins()
    {
        foreach (Transform coinTransform in CoinTransforms)
        {
            if (TestGame.gameMode == GameMode.GoldRush || Helper.WahrscheinlichkeitsTest(CoinChance))
            {
                // The coin prefab is a parent with the collectable as its child; the collectable
                // destroys that parent when collected.
                GameObject coin = (GameObject)Instantiate(RandomGenerator.StaticBaseCoin.gameObject, coinTransform.position, coinTransform.rotation);
                coin.transform.parent = transform;
            }
        }
    }
}
