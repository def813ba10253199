/*
 * Holds a list of achievement progress counters, each pairing an achievement type with a long
 * value, saved under its own file name.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

[System.Serializable]
public class AchievementProgress
{
	public EAchievementTypes Type;
	public long CurrentValue; 
}

[System.Serializable]
public class AchievementData : DataSerializable
{
	public List<AchievementProgress> CurrentValues;
	
	public AchievementData() : base()
	{
		CurrentValues = new List<AchievementProgress>();
		FileName = "Achievement.dat";
	}
}
