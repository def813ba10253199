/*
 * Serializable player profile: progress counters, purchase and social flags, the selected
 * character and tutorial state, with first-run defaults set in the constructor.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

[System.Serializable]
public class PlayerData : DataSerializable
{
    public string Name;
	public int HighScore;
	public int Experience;
	public int CollectedEggTokens;
	public int CollectedGoldenEggs;
	public int CurrentLevel;
	public int TimesPlayed;
	public int NextRateMenu;
	
	public bool DisableAds;
	public bool DoubleTokens;
	public bool DoubleXP;
	public bool LikedFacebook;
	public bool LikedTwitter;
	
	public bool RatedUs;

	public int SelectedCharacter;
	
	public bool EnableTutorial;
	public bool EasterReward;
	
	/// <summary>
	/// DoubleXP is not assigned here and keeps the bool default, false.
	/// </summary>
	public PlayerData() : base()
	{
        Name = "Player";
		HighScore = 0;
		Experience = 0;
		CollectedEggTokens = 0;
		CollectedGoldenEggs = 0;
		CurrentLevel = 0;
		TimesPlayed = 0;
		NextRateMenu = 10;
		DisableAds = false;
		DoubleTokens = false;
		LikedTwitter = false;
		LikedFacebook = false;
		EasterReward = false;
		
		RatedUs = false;
		
		EnableTutorial = true;
		
		SelectedCharacter = 0;

		// Selects PlayerData.dat as the save file for SaveDataManager and DeleteFile.
		FileName = "PlayerData.dat";
	}
}
