/// <summary>
/// Merkt sich Werte von einer Szene für die nächste (Highscores: Int1 Schwierigkeitsgrad, Int2 Spielmodus).
/// </summary>
[System.Serializable]
public class IntentBetweenScreens
{
	public int Int1;
	public int Int2;
}
