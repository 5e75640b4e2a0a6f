/*
 * Border tile placed between stages. Initialisiere, called by RandomGenerator, labels the stage
 * and decides which difficulty the crossing will set. On its first Update, the texts and particle
 * colours are matched to the world colour and the game switches the world material. When the
 * player first passes the border above its height, the stage, score, speed and difficulty are
 * updated once, and a particle burst plays unless low quality is on.
 */
using UnityEngine;

public class StageBorder : BaseRandomTile {

    public Transform Border;

    public TextMesh Text;

    public GameObject ParticleEffekt;
    public TextMesh DifficultyText;

    private RandomGenerator Generator;

    private bool LevelUped;

    private bool startUp;

    private int StageBorderID;

    private int setDifficultyTo;

    public void Initialisiere(TestGame game, int borderID, RandomGenerator generator)
    {
        Game = game;
        StageBorderID = borderID;
        Generator = generator;

        Text.text = "Stage " + borderID;

        // In the changing mode, the first border of each group of StagesPerDifficulty stages
        // raises the difficulty by one, but never past very hard. With 3 stages per difficulty,
        // borders 1, 4, 7 and so on raise it.
        if (TestGame.gameMode == GameMode.Change && ((StageBorderID - 1) % Generator.StagesPerDifficulty == 0) && (TestGame.difficulty != Difficulty.veryHard))
        {
            setDifficultyTo = World.optionsData.Schwierigkeitsgrad + 1;
        }
        else
        {
            setDifficultyTo = World.optionsData.Schwierigkeitsgrad;
        }
        // The target difficulty is computed here from the setting at spawn time; it is written to
        // World.optionsData only when the player crosses.
        DifficultyText.GetComponent<TextManipulator>().ModifierInt = setDifficultyTo;
        DifficultyText.gameObject.SetActive(TestGame.gameMode == GameMode.Change);

    }

    private void StartUp()
    {
        Text.renderer.materials[0].color = Color.white;
        DifficultyText.renderer.materials[0].color = Color.white;

        ParticleAnimator anim = ParticleEffekt.GetComponent<ParticleAnimator>();
        ParticleRenderer par = ParticleEffekt.GetComponent<ParticleRenderer>();
        Color[] Colors = new Color[5];
        for (int i = 0; i < 5; i++)
        {
            // Each of the five animation colours is multiplied by the world colour.
            Colors[i] = anim.colorAnimation[i] * TestGame.worldColor;
        }
        anim.colorAnimation = Colors;
        par.material.SetColor("_TintColor", TestGame.worldColor);

        Game.NewWorldMaterial();
        startUp = true;
    }

    public override void Update()
    {
        // This setup runs on the first Update rather than in Initialisiere, and before
        // base.Update.
        if (!startUp)
        {
            StartUp();
        }
        base.Update();
        // LevelUped makes the crossing reward happen once per border.
        if (!LevelUped)
        {
            // The player must be past the border in z and above it in y; passing below does not
            // count.
            if (TestGame.Player.position.z > Border.position.z)
            {
                if (TestGame.Player.position.y > Border.position.y)
                {
                    Game.Stage = StageBorderID;
                    LevelUped = true;

                    Game.AddPointsToScore(100, true, false);
                    if (TestGame.gameMode == GameMode.Change)
                    {
                        // In Change mode, each stage adds a third of a difficulty's speed step,
                        // since StagesPerDifficulty is 3.
                        TestGame.Player.GetComponent<CharacterMotor>().AddSpeedDiff((int)TestGame.difficulty, 1f / Generator.StagesPerDifficulty);
                    }
                    World.optionsData.Schwierigkeitsgrad = setDifficultyTo;  
                    if (!World.optionsData.LowQualityActivated)
                    {
                        ParticleEffekt.SetActive(true);
                        // Destroyed two seconds after it is shown, so the effect plays once.
                        Destroy(ParticleEffekt,2);
                    }
                }
            }
        }
    }
}
