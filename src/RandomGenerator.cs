/*
 * Keeps a rolling chain of up to seven tiles in front of the player. Each frame it appends one
 * tile once the last one is initialised, drops tiles the player has left behind while adding their
 * bonus points, and moves optional ring decoration along with the player. Outside Crazy mode,
 * tiles are drawn at random, weighted per difficulty. In Crazy mode, one tile type chosen from
 * those allowed at the difficulty repeats for a whole stage. Every fifteenth tile added is a stage
 * border.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomGenerator : MonoBehaviour
{

    private const int TilesBeforePlayer = 3;
    private const int TilesBehindPlayer = 3;
    private const int TilesPerStage = 15;

    public Transform BaseCoin;
    public Transform BaseDeko;

    /// <summary>
    /// Static copies of the coin and decoration templates, set in Start so other code can reach
    /// them without a reference to this component.
    /// </summary>
    public static Transform StaticBaseCoin;
    public static Transform StaticBaseDeko;

    public Transform StartPoint;

    public BaseRandomTile[] Prefabs;
    public StageBorder stageBorder;
    public BaseRandomTile startTile;

    public GameObject BaseRing;

    public GameObject RingPlane;

    [HideInInspector]
    public float[] WahrscheinlichkeitenVector;
    /// <summary>
    /// Running sums of the weights: weights 1, 3, 2 give 1, 4, 6, and
    /// SummeAllerWahrscheinlichkeiten is 6.
    /// </summary>
    private float[] Intervalle;


    private float SummeAllerWahrscheinlichkeiten;
    [HideInInspector]
    public int AddedTiles;

    private TestGame Game;

    private List<BaseRandomTile> Tiles = new List<BaseRandomTile>();
    private List<Transform> ZylinderTiles = new List<Transform>();

    private int lastIDInCrasyMode;

    /// <summary>
    /// One list per difficulty level, five in all, of the prefab indices allowed in Crazy mode.
    /// </summary>
    private List<int>[] CrasyModeIDList = new List<int>[5];

    private void Start()
    {
        Game = FindObjectOfType<TestGame>();

        StaticBaseCoin = BaseCoin;
        StaticBaseDeko = BaseDeko;

        if (gameMode != GameMode.Crazy)
        {
            WahrscheinlichkeitenVector = new float[Prefabs.Length];
            for (int i = 0; i < Prefabs.Length; i++)
            {
                // Each prefab's weight is taken at the current difficulty, so the weights are
                // fixed for this generator's lifetime.
                WahrscheinlichkeitenVector[i] = Prefabs[i].GenerationWahrscheinlichkeitenVector[difficulty];
            }
            Intervalle = new float[WahrscheinlichkeitenVector.Length];
            // Index 0 seeds both the first interval and the running total.
            Intervalle[0] = SummeAllerWahrscheinlichkeiten = Wahrscheinlichkeit(0);
            for (int i = 1; i < Intervalle.Length; i++)
            {
                Intervalle[i] = Intervalle[i - 1] + Wahrscheinlichkeit(i);
                SummeAllerWahrscheinlichkeiten += Wahrscheinlichkeit(i);
            }
        }
        else
        {
            for (int g = 0; g < 5; g++)
            {
                CrasyModeIDList[g] = new List<int>();
                for (int i = 0; i < Prefabs.Length; i++)
                {
                    Debug.Log(Prefabs);
                    if (Prefabs[i].AvailableInCrasyMode[g])
                    {
                        CrasyModeIDList[g].Add(i);
                    }
                }
            }

            // Picks the first Crazy-mode tile type, used until TileIDForCrasyMode picks again at
            // the next stage.
            lastIDInCrasyMode = CrasyModeIDList[difficulty][Helper.RandomValue(0, CrasyModeIDList[difficulty].Count - 1)];
        }

        // Rings are spawned only with full quality and optic mode 1; otherwise ZylinderTiles stays
        // empty and UpdateWorldDeko moves none.
        if (!World.optionsData.LowQualityActivated && (World.optionsData.OpticMode == 1))
        {
            BaseRing.SetActive(true);
            RingPlane.SetActive(true);
            for (int i = 0; i < 20; i++)
            {
                ZylinderTiles.Add(((GameObject)Instantiate(BaseRing.gameObject, BaseRing.transform.position + new Vector3(0, 0, (i + 1) * 100), new Quaternion())).transform);
            }
        }

        // The first respawn point is the generator's start point, until PlayerRandomTileCollider
        // records a newer tile start.
        Game.LastRandomTileStart = StartPoint.position;
    }

    private void Update()
    {
        // Order per frame: grow the chain, trim it, then move the decoration.
        AddTiles();
        CheckTiles();
        UpdateWorldDeko();
    }

    public void Reset()
    {
        // Destroys every tile and empties the list; the next AddTiles then starts again from a
        // fresh start tile.
        for (int i = 0; i < Tiles.Count; i++)
        {
            Destroy(Tiles[i].gameObject);
        }
        Tiles.Clear();
    }

    private void CheckTiles()
    {
        int ID = PlayerHitTileID();
        if (ID == -1)
        {
            return;
        }
        // Keeps three tiles behind the player's tile. If the player is on index 5, two tiles are
        // removed from the front and the player's tile becomes index 3.
        if (ID >= TilesBeforePlayer)
        {
            for (int i = 0; i < ID - TilesBeforePlayer; i++)
            {
                // Each removed tile's BonusPoints go to the score before it is destroyed.
                Game.AddPointsToScore(Tiles[0].BonusPoints, true, false);
                Tiles[0].OnDestroy();
                Destroy(Tiles[0].gameObject);
                Tiles.RemoveAt(0);
            }
        }
    }
    private void AddTiles()
    {
        if (Tiles.Count == 0)
        {
            AddTile();
        }
        else
        {
            // Only one tile is added per frame, and only after the newest tile is initialised,
            // because the next tile is attached to its EndPoint.
            if (Tiles[Tiles.Count - 1].isInitialized)
            {
                if (Tiles.Count < TilesOnField)
                {
                    AddTile();
                }
            }

        }

    }
    private void AddTile()
    {
        // Counted before anything is built, so the start tile is number 1 and the first border is
        // number 15.
        AddedTiles++;

        GameObject instance;

        if (Tiles.Count == 0)
        {
            instance = (GameObject)Instantiate(startTile.gameObject);
            instance.transform.position = StartPoint.position;

            Tiles.Add(instance.GetComponent<BaseRandomTile>());
            return;
        }
        // At AddedTiles 15 the border is stage 2 (15 / 15 + 1 = 2), and at 30 it is stage 3.
        if (AddedTiles % TilesPerStage == 0)
        {
            instance = (GameObject)Instantiate(stageBorder.gameObject);
            instance.GetComponent<StageBorder>().Initialisiere(Game, AddedTiles / TilesPerStage + 1, this);
        }
        else
        {
            instance = (GameObject)Instantiate(Prefabs[RandomTileID].gameObject);
        }

        BaseRandomTile b = instance.GetComponent<BaseRandomTile>();
        // The new tile joins at the previous tile's EndPoint.
        b.Initialisiere(Tiles[Tiles.Count - 1].EndPoint, Game);

        Tiles.Add(b);
    }

    private void UpdateWorldDeko()
    {
        if (World.optionsData.OpticMode == 1)
        {

            for (int i = 0; i < ZylinderTiles.Count; i++)
            {
                // Rings sit 100 units apart, starting one band behind the player. At player z 250,
                // (int)250 / 100 is 2, so ring 0 goes to z 100, ring 1 to 200 and ring 19 to 2000;
                // the plane below goes to z 90.
                ZylinderTiles[i].position = new Vector3(0, 0, ((i - 1) + (int)TestGame.Player.transform.position.z / 100) * 100);
            }
            RingPlane.transform.position = new Vector3(0, 0, -10 + (((int)TestGame.Player.transform.position.z / 100) - 1) * 100);
        }
    }

    private int PlayerHitTileID()
    {
        for (int i = 0; i < Tiles.Count; i++)
        {
            if (Tiles[i].hitPlayerThisFrame)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns the first interval the value falls below. A value at or above the sum falls back to
    /// a downward search; -1 means no match.
    /// </summary>
    private int TileIDFromValue(float Value)
    {
        if (Value >= SummeAllerWahrscheinlichkeiten)
        {
            for (int i = Intervalle.Length - 1; i > 0; i--)
            {
                if (Value >= Intervalle[i - 1])
                {
                    return i;
                }
            }
        }
        else
        {
            for (int i = 0; i < Intervalle.Length; i++)
            {
                if (Value < Intervalle[i])
                {
                    return i;
                }
            }
        }
        return -1;
    }

    private int TileIDForCrasyMode(int difficulty)
    {
        // Reselects the tile type on the first tile after each border (added tiles 16, 31 and so
        // on), so a whole stage uses one type.
        if (AddedTiles % TilesPerStage == 1)
        {
            lastIDInCrasyMode = CrasyModeIDList[difficulty][Helper.RandomValue(0, CrasyModeIDList[difficulty].Count - 1)];
        }
        return lastIDInCrasyMode;
    }

    private float Wahrscheinlichkeit(int i)
    {
        return WahrscheinlichkeitenVector[i];
    }

    public int StagesPerDifficulty
    {
        get { return 3; }
    }

    private GameMode gameMode
    {
        get { return TestGame.gameMode; }
    }

    private int TilesOnField
    {
        get { return 7; }
    }

    private int RandomTileID
    {
        get
        {
            if (TestGame.gameMode != GameMode.Crazy)
            {
                // Random.value can be 1, so the scaled value can equal the total, which
                // TileIDFromValue handles by searching downward. With intervals 1, 4, 6, a value
                // of 6 returns 2 and a value of 3.5 returns 1.
                return TileIDFromValue(Random.value * SummeAllerWahrscheinlichkeiten);
            }
            else
            {
                return TileIDForCrasyMode((int)TestGame.difficulty);
            }
            
        }
    }

    private int difficulty
    {
        get { return (int)TestGame.difficulty; }
    }
}
/// <summary>
/// Serializable pair of a prefab and its weight, so it can be edited in the inspector.
/// </summary>
[System.Serializable]
public class RandomGeneratorEntry
{

    public Transform prefab;
    public float properbility;
}
