/// <summary>
/// Describes one achievement as up to four optional conditions, each switched on by its _Bool
/// field, and either tests a game against them or lists them as text.
/// </summary>
public class BaseAchievment
{
	public string Name = string.Empty;

	public string Description = string.Empty;

	public bool PointsNeeded_Bool;

	public int PointsNeeded_Int;

	public bool DifficultyNeeded_Bool;

	public Difficulty DifficultyNeeded_Difficulty = Difficulty.easy;

	public Vergleich DifficultyVergleich = Vergleich.gleich;

	public bool StageNeeded_Bool;

	public int StageNeeded_Int;

	public bool GameModeNeeded_Bool;

	public GameMode GameModeNeeded_Mode;

	public BaseAchievment()
	{
	}

	/// <summary>
	/// Returns false at the first enabled condition that fails. Score and stage must be at least
	/// the given value, the mode must match exactly, and difficulty is compared with
	/// DifficultyVergleich. With no condition enabled the result is true.
	/// </summary>
	public bool IsAchieved(TestGame game)
	{
		bool result;
		if (this.PointsNeeded_Bool && this.PointsNeeded_Int > game.Score)
		{
			result = false;
		}
		else if (this.DifficultyNeeded_Bool && !DataClasses.DoVergleich(this.DifficultyVergleich, (float)TestGame.difficulty, (float)this.DifficultyNeeded_Difficulty))
		{
			result = false;
		}
		else if (this.StageNeeded_Bool && this.StageNeeded_Int > game.Stage)
		{
			result = false;
		}
		else if (this.GameModeNeeded_Bool && TestGame.gameMode != this.GameModeNeeded_Mode)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	public string getStrings()
	{
		string text = string.Empty;
		if (this.PointsNeeded_Bool)
		{
			text += "Score: " + this.PointsNeeded_Int + "\n";
		}
		if (this.StageNeeded_Bool)
		{
			text += "Stage: " + this.StageNeeded_Int + "\n";
		}
		if (this.DifficultyNeeded_Bool)
		{
			// The difficulty enum value is used as the index into the label array.
			text = text + Val_String.getSmallDifficulty()[(int)this.DifficultyNeeded_Difficulty] + "\n";
		}
		if (this.GameModeNeeded_Bool)
		{
			text = text + Val_String.getSmallGameMode()[(int)this.GameModeNeeded_Mode] + "\n";
		}
		return text;
	}
}
