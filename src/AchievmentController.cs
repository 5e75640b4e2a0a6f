/// <summary>
/// Holds twenty achievement definitions and checks a game against them. Each definition is a set of
/// optional thresholds on score, stage, difficulty and game mode. Initialisiere fills the array
/// once. TestAchievents then walks every slot, asks each definition whether the given game meets
/// it, and records newly met ones in the shared World.achievmentData flags, saving when at least
/// one changed. getStrings turns one definition into display text. Initialisiere must run before
/// TestAchievents or getStrings, because every slot starts null.
/// </summary>
public class AchievmentController
{
	/// <summary>
	/// The array has a fixed size of 20. A slot's index is also its index into
	/// World.achievmentData.HasAchievment, so moving or inserting an entry changes which saved flag
	/// belongs to which condition.
	/// </summary>
	public BaseAchievment[] achievments = new BaseAchievment[20];

	public AchievmentController()
	{
	}

	/// <summary>
	/// Each entry switches on only the conditions it needs, and IsAchieved ignores any condition
	/// whose _Bool flag stays false. Entries 0 to 4 check only score and 5 to 9 check only stage.
	/// The rest combine several conditions.
	/// </summary>
	public void Initialisiere()
	{
		this.achievments[0] = new BaseAchievment();
		this.achievments[0].PointsNeeded_Bool = true;
		this.achievments[0].PointsNeeded_Int = 10000;
		this.achievments[1] = new BaseAchievment();
		this.achievments[1].PointsNeeded_Bool = true;
		this.achievments[1].PointsNeeded_Int = 100000;
		this.achievments[2] = new BaseAchievment();
		this.achievments[2].PointsNeeded_Bool = true;
		this.achievments[2].PointsNeeded_Int = 250000;
		this.achievments[3] = new BaseAchievment();
		this.achievments[3].PointsNeeded_Bool = true;
		this.achievments[3].PointsNeeded_Int = 500000;
		this.achievments[4] = new BaseAchievment();
		this.achievments[4].PointsNeeded_Bool = true;
		this.achievments[4].PointsNeeded_Int = 1000000;
		this.achievments[5] = new BaseAchievment();
		this.achievments[5].StageNeeded_Bool = true;
		this.achievments[5].StageNeeded_Int = 5;
		this.achievments[6] = new BaseAchievment();
		this.achievments[6].StageNeeded_Bool = true;
		this.achievments[6].StageNeeded_Int = 10;
		this.achievments[7] = new BaseAchievment();
		this.achievments[7].StageNeeded_Bool = true;
		this.achievments[7].StageNeeded_Int = 15;
		this.achievments[8] = new BaseAchievment();
		this.achievments[8].StageNeeded_Bool = true;
		this.achievments[8].StageNeeded_Int = 25;
		this.achievments[9] = new BaseAchievment();
		this.achievments[9].StageNeeded_Bool = true;
		this.achievments[9].StageNeeded_Int = 50;
		// All three conditions must hold at once: stage at least 7, Same mode and score at least
		// 1000.
		this.achievments[10] = new BaseAchievment();
		this.achievments[10].StageNeeded_Bool = true;
		this.achievments[10].StageNeeded_Int = 7;
		this.achievments[10].GameModeNeeded_Bool = true;
		this.achievments[10].GameModeNeeded_Mode = GameMode.Same;
		this.achievments[10].PointsNeeded_Bool = true;
		this.achievments[10].PointsNeeded_Int = 1000;
		this.achievments[11] = new BaseAchievment();
		this.achievments[11].StageNeeded_Bool = true;
		this.achievments[11].StageNeeded_Int = 20;
		this.achievments[11].GameModeNeeded_Bool = true;
		this.achievments[11].GameModeNeeded_Mode = GameMode.Change;
		this.achievments[11].PointsNeeded_Bool = true;
		this.achievments[11].PointsNeeded_Int = 100000;
		this.achievments[12] = new BaseAchievment();
		this.achievments[12].GameModeNeeded_Bool = true;
		this.achievments[12].GameModeNeeded_Mode = GameMode.Change;
		this.achievments[12].PointsNeeded_Bool = true;
		this.achievments[12].PointsNeeded_Int = 100000;
		this.achievments[13] = new BaseAchievment();
		this.achievments[13].DifficultyNeeded_Bool = true;
		this.achievments[13].DifficultyNeeded_Difficulty = Difficulty.hard;
		this.achievments[13].GameModeNeeded_Bool = true;
		this.achievments[13].GameModeNeeded_Mode = GameMode.Same;
		this.achievments[13].PointsNeeded_Bool = true;
		this.achievments[13].PointsNeeded_Int = 500000;
		this.achievments[14] = new BaseAchievment();
		this.achievments[14].DifficultyNeeded_Bool = true;
		this.achievments[14].DifficultyNeeded_Difficulty = Difficulty.veryHard;
		this.achievments[14].GameModeNeeded_Bool = true;
		this.achievments[14].GameModeNeeded_Mode = GameMode.GoldRush;
		this.achievments[14].PointsNeeded_Bool = true;
		this.achievments[14].PointsNeeded_Int = 500000;
		this.achievments[15] = new BaseAchievment();
		this.achievments[15].GameModeNeeded_Bool = true;
		this.achievments[15].GameModeNeeded_Mode = GameMode.Crazy;
		this.achievments[15].StageNeeded_Bool = true;
		this.achievments[15].StageNeeded_Int = 30;
		this.achievments[16] = new BaseAchievment();
		this.achievments[16].GameModeNeeded_Bool = true;
		this.achievments[16].GameModeNeeded_Mode = GameMode.Change;
		this.achievments[16].StageNeeded_Bool = true;
		this.achievments[16].StageNeeded_Int = 10;
		this.achievments[17] = new BaseAchievment();
		this.achievments[17].GameModeNeeded_Bool = true;
		this.achievments[17].GameModeNeeded_Mode = GameMode.Change;
		this.achievments[17].StageNeeded_Bool = true;
		this.achievments[17].StageNeeded_Int = 30;
		// Difficulty uses the default gleich comparison, so this needs exactly normal, not normal
		// or harder.
		this.achievments[18] = new BaseAchievment();
		this.achievments[18].DifficultyNeeded_Bool = true;
		this.achievments[18].DifficultyNeeded_Difficulty = Difficulty.normal;
		this.achievments[18].GameModeNeeded_Bool = true;
		this.achievments[18].GameModeNeeded_Mode = GameMode.Crazy;
		this.achievments[18].StageNeeded_Bool = true;
		this.achievments[18].StageNeeded_Int = 25;
		this.achievments[19] = new BaseAchievment();
		this.achievments[19].DifficultyNeeded_Bool = true;
		this.achievments[19].DifficultyNeeded_Difficulty = Difficulty.veryHard;
		this.achievments[19].GameModeNeeded_Bool = true;
		this.achievments[19].GameModeNeeded_Mode = GameMode.Same;
		this.achievments[19].StageNeeded_Bool = true;
		this.achievments[19].StageNeeded_Int = 30;
	}

	/// <summary>
	/// The loop covers the whole array, so every slot must be filled. The short-circuit skips the
	/// check for a flag that is already set, and a set flag is never cleared.
	/// </summary>
	public void TestAchievents(TestGame game)
	{
		bool anyNew = false;
		for (int i = 0; i < this.achievments.Length; i++)
		{
			if (!World.achievmentData.HasAchievment[i] && this.achievments[i].IsAchieved(game))
			{
				World.achievmentData.HasAchievment[i] = true;
				anyNew = true;
			}
		}
		// Saving happens once per call, after the loop, however many achievements were earned in
		// it.
		if (anyNew)
		{
			SaveHandler.SaveAchievmentData();
			UnityEngine.Debug.Log("New Achiebment");
		}
	}

	/// <summary>
	/// There is no range check, so i must be 0 to 19.
	/// </summary>
	public string getStrings(int i)
	{
		return this.achievments[i].getStrings();
	}
}
