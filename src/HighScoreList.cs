/*
 * Fills a text mesh with eight "score  -  stage" lines for one difficulty and game mode, plus
 * labels naming both. The pair shown is the value passed in World.intentBetweenScreens (Int1 for
 * difficulty, Int2 for mode) plus a delta offset. Setting a delta wraps the sum into range, and
 * Reload must then be called to rebuild the text.
 */
using UnityEngine;

public class HighScoreList : MonoBehaviour {

	public TextMesh BaseScore;

    public TextMesh DifficultyText;
    public TextMesh GamemodeText;

    private int deltaSchwierigkeitsgrad;

    private int deltaGameMode;


	void Start () {
        ArrangeHighScore();
	}

    void Update()
    {
        
    }

    private void ArrangeHighScore()
    {
        for (int i = 0; i < 8; i++)
        {
            // This appends, so the text must start empty; Reload clears it before rebuilding.
            BaseScore.text += World.highScoreData.GetHighScore(i,Schwierigkeitsgrad,Gamemode)
                         + "  -  " + World.highScoreData.GetHighStage(i, Schwierigkeitsgrad, Gamemode) +"\n";            
        }
        // Crazy mode lists no difficulty, so the label is blanked.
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
        // Wraps the difficulty over 0 to 4. With Int1 = 2, a delta of 3 gives 5 and becomes -2
        // (difficulty 0); a delta of -3 gives -1 and becomes 2 (difficulty 4).
        set 
        { 
            deltaSchwierigkeitsgrad = value;
            int schwierigkeitsgrad = World.intentBetweenScreens.Int1 + deltaSchwierigkeitsgrad;
            if(schwierigkeitsgrad >= 5)
            {
                deltaSchwierigkeitsgrad = -World.intentBetweenScreens.Int1;
            }
            if(schwierigkeitsgrad < 0)
            {
                deltaSchwierigkeitsgrad = 4 - World.intentBetweenScreens.Int1;
            }
        }
    }

    public int DeltaGameMode
    {
        get { return deltaGameMode; }
        set 
        { 
            // Same wrap over modes 0 to 3. With Int2 = 1, a delta of 3 gives 4 and resets to -1,
            // which is mode 0.
            deltaGameMode = value;
            int gamemode = World.intentBetweenScreens.Int2 + deltaGameMode;
            if(gamemode > 3)
            {
                deltaGameMode = - World.intentBetweenScreens.Int2;
            }
            if (gamemode < 0)
            {
                deltaGameMode = 3 - World.intentBetweenScreens.Int2;
            }
        }
    }
}
