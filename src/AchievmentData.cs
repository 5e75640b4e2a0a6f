/// <summary>
/// Gespeicherte Achievments; Platz i gehört zu AchievmentController.achievments[i].
/// </summary>
[System.Serializable]
public class AchievmentData
{
	public bool[] HasAchievment = new bool[20];
}
