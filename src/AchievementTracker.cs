/*
 * Keeps one persistent tracker that turns saved per-type progress counts into runtime targets,
 * each aimed at the lowest level value still above its count. Awake loads the saved data, and
 * InitData then pairs each configured detail with its stored progress, adding a zero entry when
 * none exists. AddAchivementValue raises counts. When a count reaches its target,
 * OnAchievementUnlocked pays the reward in golden eggs, moves the target to the next level, saves
 * and shows a popup. Save copies counts from TargetList back into Data.CurrentValues by type
 * before writing.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchievementTracker : MonoBehaviour
{
	/// <summary>
	/// Set by the first instance to wake; any later copy destroys its own GameObject.
	/// </summary>
	public static AchievementTracker Instance = null;

	public List<AchievementDetail> AchievementDetails;

	public AchievementData Data;

	private Dictionary<EAchievementTypes, AchievementTarget> TargetList;

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		if (Instance != null)
		{
			Destroy(gameObject);
		}
		else
		{
			Instance = this;
			// Load must come first because InitData reads Data.CurrentValues.
			Load();
			InitData();
		}
	}

	private void InitData()
	{
		TargetList = new Dictionary<EAchievementTypes, AchievementTarget>();
		foreach (AchievementDetail achievementDetail in AchievementDetails)
		{
			bool found = false;
			// If several saved entries share a type, each one builds a target, and the last one
			// stays in TargetList.
			foreach (AchievementProgress progress in Data.CurrentValues)
			{
				if (progress.Type == achievementDetail.Type)
				{
					AchievementTarget achievementTarget = new AchievementTarget();
					achievementTarget.CurrentValue = progress.CurrentValue;
					achievementTarget.Type = achievementDetail.Type;
					SetTargetDetails(achievementDetail, achievementTarget);
					found = true;
				}
			}
			// A type with no saved entry starts at zero, and that entry is appended to Data so
			// Save has a slot to write into.
			if (!found)
			{
				AchievementProgress achievementProgress = new AchievementProgress();
				achievementProgress.Type = achievementDetail.Type;
				achievementProgress.CurrentValue = 0;
				Data.CurrentValues.Add(achievementProgress);
				AchievementTarget newTarget = new AchievementTarget();
				newTarget.CurrentValue = achievementProgress.CurrentValue;
				newTarget.Type = achievementDetail.Type;
				SetTargetDetails(achievementDetail, newTarget);
			}
		}
	}

	public void AddAchivementValue(EAchievementTypes type, long value)
	{
		// Keys are copied first because an unlock reassigns TargetList entries, which would break
		// enumeration over the live dictionary.
		List<EAchievementTypes> list = new List<EAchievementTypes>(TargetList.Keys);
		for (int i = 0; i < list.Count; i++)
		{
			AchievementTarget achievementTarget = TargetList[list[i]];
			if (type == achievementTarget.Type)
			{
				achievementTarget.CurrentValue += value;
				// Only the current target's reward is paid per call. For example, with levels 100,
				// 200 and 500, adding 250 from zero pays the 100 reward and then aims at 500.
				if (!achievementTarget.Completed && achievementTarget.CurrentValue >= achievementTarget.TargetValue)
				{
					OnAchievementUnlocked(achievementTarget);
				}
			}
		}
	}

	private void OnAchievementUnlocked(AchievementTarget Target)
	{
		// Passing true keeps reward eggs out of the Total_Eggs_Collected counter.
		GameManager.AddGoldenEggs(Target.Reward, true);
		foreach (AchievementDetail achievementDetail in AchievementDetails)
		{
			if (achievementDetail.Type == Target.Type)
			{
				SetTargetDetails(achievementDetail, Target);
				Save();
				AchievementDisplay.ShowAchievement(achievementDetail.Title);
				break;
			}
		}
	}

	/// <summary>
	/// Picks the smallest level value strictly above the current count, and only values below
	/// 10000000 can be chosen. If none qualifies, the target keeps placeholder labels and zero
	/// reward and is marked completed. The result replaces the TargetList entry for the type.
	/// </summary>
	private void SetTargetDetails(AchievementDetail Detail, AchievementTarget Target)
	{
		int targetValue = 10000000;
		int reward = 0;
		string mode = "Name";
		string caption = "Caption";
		bool completed = true;
		foreach (AchievementLevel achievementLevel in Detail.AchievementLevel)
		{
			// Example: with count 150 and levels 100, 200 and 500, only 200 and 500 exceed 150,
			// and 200 wins as the smaller.
			if (achievementLevel.Value > Target.CurrentValue && targetValue > achievementLevel.Value)
			{
				targetValue = achievementLevel.Value;
				reward = achievementLevel.Reward;
				mode = achievementLevel.Name;
				caption = achievementLevel.Caption;
				completed = false;
			}
		}
		Target.TargetValue = targetValue;
		Target.Reward = reward;
		Target.Caption = caption;
		Target.Mode = mode;
		Target.Detail = Detail;
		Target.Completed = completed;
		TargetList[Detail.Type] = Target;
	}

	/// <summary>
	/// Returns a new list in dictionary order, but the targets in it are the live objects.
	/// </summary>
	public List<AchievementTarget> GetTargetList()
	{
		List<AchievementTarget> list = new List<AchievementTarget>();
		foreach (KeyValuePair<EAchievementTypes, AchievementTarget> target in TargetList)
		{
			list.Add(target.Value);
		}
		return list;
	}

	public void Load()
	{
		Data = SaveDataManager.Load<AchievementData>();
	}

	public void Save()
	{
		foreach (KeyValuePair<EAchievementTypes, AchievementTarget> target in TargetList)
		{
			AchievementTarget value = target.Value;
			for (int i = 0; i < Data.CurrentValues.Count; i++)
			{
				AchievementProgress achievementProgress = Data.CurrentValues[i];
				if (value.Type == achievementProgress.Type)
				{
					achievementProgress.CurrentValue = value.CurrentValue;
				}
			}
		}
		SaveDataManager.Save(Data);
	}

	public void Reset()
	{
		// Starts from a fresh AchievementData, and InitData then rebuilds every target from it;
		// nothing is written until Save.
		Data = new AchievementData();
		InitData();
	}

	private void OnDestroy()
	{
		// Duplicates destroyed in Awake also reach here, so they save the surviving Instance.
		if (Instance)
		{
			Instance.Save();
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
