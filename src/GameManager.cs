/*
 * A persistent singleton that owns the player's save data and boosters. Most access goes through
 * static accessors that read or write Instance.UserData, so Awake must have run before any of them
 * is called. Currency changes also feed AchievementTracker counters. Save writes player and
 * booster data, then asks the store, achievement and configuration singletons to save if they
 * exist. Saves happen on pause, on destroy and on level-up.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public Texture UserTexture;

	public float AutoSaveInterval = 10f;

	public static GameManager Instance = null;

	public PlayerData UserData;

	public BoosterManager BoosterData;

	/// <summary>
	/// Set by CalculateXPForNextLevel, which LevelUP does not call.
	/// </summary>
	public int NextLevelXP;

	private float CheckAutoSaveInterval;

	private EScenes NextScene;

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		if (Instance != null)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		Load();
		// Must follow Load, since it reads UserData.CurrentLevel.
		CalculateXPForNextLevel();
	}

	public void CalculateXPForNextLevel()
	{
		int nextLevel = UserData.CurrentLevel + 1;
		// Integer division rounds half the level down, so level 3 gives 300 + 1*100 = 400 and
		// level 4 gives 400 + 2*100 = 600.
		NextLevelXP = nextLevel * 100 + nextLevel / 2 * 100;
	}

	/// <summary>
	/// Adds the amount as given, unlike AddExperience, which doubles it when DoubleXP is on.
	/// </summary>
	public void AddXP(int amount)
	{
		UserData.Experience += amount;
	}

	public void Load()
	{
		UserData = SaveDataManager.Load<PlayerData>();
		BoosterData = SaveDataManager.Load<BoosterManager>();
	}

	public void Save()
	{
		SaveDataManager.Save(UserData);
		SaveDataManager.Save(BoosterData);
		// Unity's bool conversion skips managers that were never created or are already destroyed.
		if (StoreDatabase.Instance)
		{
			StoreDatabase.Instance.Save();
		}
		if (AchievementTracker.Instance)
		{
			AchievementTracker.Instance.Save();
		}
		if (GameConfigurationManager.Instance)
		{
			GameConfigurationManager.Instance.SaveOptions();
		}
	}

	private void OnDestroy()
	{
		// Duplicates destroyed in Awake also reach here, which triggers a save of the surviving
		// Instance.
		if (Instance)
		{
			Instance.Save();
		}
	}

	public void OnApplicationPause(bool paused)
	{
		// Only pausing saves; resuming does nothing.
		if (paused)
		{
			Save();
		}
	}

	private void Update()
	{
	}

	public static EScenes GetNextScene()
	{
		return Instance.NextScene;
	}

	public static void SetNextScene(EScenes next)
	{
		Instance.NextScene = next;
	}

	public static int GetTimesPlayed()
	{
		return Instance.UserData.TimesPlayed;
	}

	public static void IncreaseGameCount()
	{
		Instance.UserData.TimesPlayed++;
	}

	public static int GetNextRateMenu()
	{
		return Instance.UserData.NextRateMenu;
	}

	public static void SetNextRateMenu(int value)
	{
		Instance.UserData.NextRateMenu = value;
	}

	public static int GetCurrentTokens()
	{
		return Instance.UserData.CollectedEggTokens;
	}

	public static void AddTokens(int value)
	{
		// Doubling happens before the achievement update, so Total_Coins_Collected counts the
		// doubled amount.
		if (GetDoubleTokens())
		{
			value *= 2;
		}
		Instance.UserData.CollectedEggTokens += value;
		AchievementTracker.Instance.AddAchivementValue(EAchievementTypes.Total_Coins_Collected, value);
	}

	/// <summary>
	/// Deducts only when the balance covers the cost; otherwise it returns false and changes
	/// nothing, and the achievement counter is not touched.
	/// </summary>
	public static bool TakeTokens(int value)
	{
		if (Instance.UserData.CollectedEggTokens >= value)
		{
			Instance.UserData.CollectedEggTokens -= value;
			AchievementTracker.Instance.AddAchivementValue(EAchievementTypes.Total_Coins_Spent, value);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Purchased tokens are never doubled and do not count toward Total_Coins_Collected.
	/// </summary>
	public static void BoughtTokens(int value)
	{
		Instance.UserData.CollectedEggTokens += value;
		AchievementTracker.Instance.AddAchivementValue(EAchievementTypes.Total_Coins_Bought, value);
	}

	public static int GetCurrentGoldenEggs()
	{
		return Instance.UserData.CollectedGoldenEggs;
	}

	/// <summary>
	/// AchievementTracker passes true for its rewards, so those payouts do not feed
	/// Total_Eggs_Collected.
	/// </summary>
	public static void AddGoldenEggs(int value, bool Achievement = false)
	{
		Instance.UserData.CollectedGoldenEggs += value;
		if (!Achievement)
		{
			AchievementTracker.Instance.AddAchivementValue(EAchievementTypes.Total_Eggs_Collected, value);
		}
	}

	/// <summary>
	/// Same all-or-nothing rule as TakeTokens, but spending eggs updates no achievement counter.
	/// </summary>
	public static bool TakeGoldenEggs(int value)
	{
		if (Instance.UserData.CollectedGoldenEggs >= value)
		{
			Instance.UserData.CollectedGoldenEggs -= value;
			return true;
		}
		return false;
	}

	public static void BoughtGoldenEggs(int value)
	{
		Instance.UserData.CollectedGoldenEggs += value;
		AchievementTracker.Instance.AddAchivementValue(EAchievementTypes.Total_Eggs_Bought, value);
	}

	public static int GetCurrentLevel()
	{
		return Instance.UserData.CurrentLevel;
	}

	public static void LevelUP()
	{
		Instance.UserData.CurrentLevel++;
		// A level-up is written to disk at once, while other setters wait for the next Save.
		Instance.Save();
	}

	public static int GetHighScore()
	{
		return Instance.UserData.HighScore;
	}

	public static void SetHighScore(int HighScore)
	{
		Instance.UserData.HighScore = HighScore;
	}

	public static void SetDisableAds(bool Value)
	{
		Instance.UserData.DisableAds = Value;
	}

	public static bool GetDisableAds()
	{
		return Instance.UserData.DisableAds;
	}

	public static void SetDoubleTokens(bool Value)
	{
		Instance.UserData.DoubleTokens = Value;
	}

	public static bool GetDoubleTokens()
	{
		return Instance.UserData.DoubleTokens;
	}

	public static void SetDoubleXP(bool Value)
	{
		Instance.UserData.DoubleXP = Value;
	}

	public static bool GetDoubleXP()
	{
		return Instance.UserData.DoubleXP;
	}

	public static int GetSelectedCharacter()
	{
		return Instance.UserData.SelectedCharacter;
	}

	public static void SetSelectedCharacter(int ID)
	{
		Instance.UserData.SelectedCharacter = ID;
	}

	public static void AddExperience(int value)
	{
		if (GetDoubleXP())
		{
			value *= 2;
		}
		Instance.UserData.Experience += value;
	}

	public static void SetExperience(int value)
	{
		Instance.UserData.Experience = value;
	}

	public static int GetExperience()
	{
		return Instance.UserData.Experience;
	}

	public static bool GetTutorialEnabled()
	{
		return Instance.UserData.EnableTutorial;
	}

	public static void SetTutorialEnabled(bool value)
	{
		Instance.UserData.EnableTutorial = value;
	}

	public static bool GetEasterRewardEnabled()
	{
		return Instance.UserData.EasterReward;
	}

	public static void SetEasterRewardEnabled(bool value)
	{
		Instance.UserData.EasterReward = value;
	}

	public static void SetRateGame(bool value)
	{
		Instance.UserData.RatedUs = value;
	}

	public static bool GetRateGame()
	{
		return Instance.UserData.RatedUs;
	}

	public static void SetTwitterOfferAvailed(bool value)
	{
		Instance.UserData.LikedTwitter = value;
	}

	public static bool GetTwitterOfferAvailed()
	{
		return Instance.UserData.LikedTwitter;
	}

	public static void SetFacebookOfferAvailed(bool value)
	{
		Instance.UserData.LikedFacebook = value;
	}

	public static bool GetFacebookOfferAvailed()
	{
		return Instance.UserData.LikedFacebook;
	}
}
