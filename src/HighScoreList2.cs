/*
 * Shows the top eight entries for one difficulty and game mode, with scores and stages in two
 * separate text columns and labels for both choices. The pair shown is World.intentBetweenScreens
 * (Int1 for difficulty, Int2 for mode) shifted by public delta properties that wrap on assignment.
 * Callers change a delta and then call Reload to clear both columns and rebuild them.
 */
using UnityEngine;

public class HighScoreList2 : MonoBehaviour
{

    public TextMesh BaseScore;
    public TextMesh BaseStage;

    public TextMesh DifficultyText;
    public TextMesh GamemodeText;

    private int deltaSchwierigkeitsgrad;

    private int deltaGameMode;

    void Start()
    {
        ArrangeHighScore();
    }

    void Update()
    {

    }

    private void ArrangeHighScore()
    {
        for (int i = 0; i < 8; i++)
        {
            // Both columns are appended line by line in step, so row i of each column is the same
            // entry; both must be empty before this runs.
            BaseScore.text += World.highScoreData.GetHighScore(i, Schwierigkeitsgrad, Gamemode)
                         + "\n";
            BaseStage.text += World.highScoreData.GetHighStage(i, Schwierigkeitsgrad, Gamemode)
                         + "\n";
        }
        if (Gamemode != (int)GameMode.Crazy)
        {
            DifficultyText.text = Val_String.NoSpaces(Val_String.getDifficulty()[Schwierigkeitsgrad]);
        }
        else
        {
            DifficultyText.text = string.Empty;
        }
        GamemodeText.text = Val_String.NoSpaces(Val_String.getGameMode()[Gamemode]);
    }

    public void Reload()
    {
        BaseScore.text = string.Empty;
        BaseStage.text = string.Empty;
        ArrangeHighScore();
    }

    private int Schwierigkeitsgrad
    {
        get { return World.intentBetweenScreens.Int1 + DeltaSchwierigkeitsgrad; }

    }

    private int Gamemode
    {
        get { return World.intentBetweenScreens.Int2 + DeltaGameMode; }

    }

    public int DeltaSchwierigkeitsgrad
    {
        get { return deltaSchwierigkeitsgrad; }
        // Wraps the sum over 0 to 4. If Int1 is 4, a delta of 1 gives 5 and becomes -4, which is
        // difficulty 0.
        set
        {
            deltaSchwierigkeitsgrad = value;
            int schwierigkeitsgrad = World.intentBetweenScreens.Int1 + deltaSchwierigkeitsgrad;
            if (schwierigkeitsgrad >= 5)
            {
                deltaSchwierigkeitsgrad = -World.intentBetweenScreens.Int1;
            }
            if (schwierigkeitsgrad < 0)
            {
                deltaSchwierigkeitsgrad = 4 - World.intentBetweenScreens.Int1;
            }
        }
    }

    public int DeltaGameMode
    {
        get { return deltaGameMode; }
        // Wraps the sum over 0 to 3. If Int2 is 0, a delta of -1 gives -1 and becomes 3, which is
        // mode 3.
        set
        {
            deltaGameMode = value;
            int gamemode = World.intentBetweenScreens.Int2 + deltaGameMode;
            if (gamemode > 3)
            {
                deltaGameMode = -World.intentBetweenScreens.Int2;
            }
            if (gamemode < 0)
            {
                deltaGameMode = 3 - World.intentBetweenScreens.Int2;
            }
        }
    }
}
