/// <summary>
/// Die besten 8 Punktzahlen mit Stage je Schwierigkeitsgrad (5) und Spielmodus (4), beste zuerst.
/// Flache Arrays, damit der DataContractSerializer sie speichern kann.
/// </summary>
[System.Serializable]
public class HighScoreData
{
	private const int Plaetze = 8;
	private const int Schwierigkeitsgrade = 5;
	private const int Spielmodi = 4;

	private int[] highScores = new int[Schwierigkeitsgrade * Spielmodi * Plaetze];
	private int[] highStages = new int[Schwierigkeitsgrade * Spielmodi * Plaetze];

	public void AddHighScore(int score, int stage, int difficulty, GameMode mode)
	{
		int start = Index(0, difficulty, (int)mode);
		for (int i = 0; i < Plaetze; i++)
		{
			if (score > highScores[start + i])
			{
				// Die schlechteren rutschen einen Platz nach hinten, der letzte fällt heraus.
				for (int j = Plaetze - 1; j > i; j--)
				{
					highScores[start + j] = highScores[start + j - 1];
					highStages[start + j] = highStages[start + j - 1];
				}
				highScores[start + i] = score;
				highStages[start + i] = stage;
				return;
			}
		}
	}

	public int GetHighScore(int rank, int difficulty, int mode)
	{
		return highScores[Index(rank, difficulty, mode)];
	}

	public int GetHighStage(int rank, int difficulty, int mode)
	{
		return highStages[Index(rank, difficulty, mode)];
	}

	private static int Index(int rank, int difficulty, int mode)
	{
		return (difficulty * Spielmodi + mode) * Plaetze + rank;
	}
}
