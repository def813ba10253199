/*
 * Per-achievement runtime state: accumulated progress plus the next level's goal, reward, labels
 * and completion flag.
 */
using UnityEngine;

public class AchievementTarget
{
	public EAchievementTypes Type;

	public string Mode;

	public string Caption;

	public int TargetValue;

	public long CurrentValue;

	public int Reward;

	public bool Completed;

	public AchievementDetail Detail;
}
