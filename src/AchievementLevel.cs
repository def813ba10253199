/// <summary>
/// A level is reached when the running total passes Value, and pays Reward golden eggs.
/// </summary>
[System.Serializable]
public class AchievementLevel
{
	public int Value;
	public int Reward;
	public string Name;
	public string Caption;
}
