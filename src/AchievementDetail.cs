using System.Collections.Generic;

/// <summary>
/// One configured achievement: its type, the title shown when a level is reached, and its levels.
/// </summary>
[System.Serializable]
public class AchievementDetail
{
	public EAchievementTypes Type;
	public string Title;
	public List<AchievementLevel> AchievementLevel;
}
