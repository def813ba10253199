/*
 * Saves data objects through SaveDataManager and loads them back, getting defaults where there is
 * no file. Also checks that pausing the app writes a .dat file per manager, which a fresh start
 * loads.
 */
using UnityEngine;

/// <summary>Save and load.</summary>
public class SaveTests : SceneTest
{
	[Fact]
	public void SavedDataLoadsBackAndAMissingFileGivesDefaults()
	{
		PlayerData player = new PlayerData { Name = "Eggy", HighScore = 42, CollectedEggTokens = 7, DoubleXP = true };
		BoosterManager boosters = new BoosterManager { FreezeMax = 3f, CoinValue = 2 };
		SaveDataManager.Save(player);
		SaveDataManager.Save(boosters);

		PlayerData loadedPlayer = SaveDataManager.Load<PlayerData>();
		BoosterManager loadedBoosters = SaveDataManager.Load<BoosterManager>();
		Assert.Equal(("Eggy", 42, 7, true), (loadedPlayer.Name, loadedPlayer.HighScore, loadedPlayer.CollectedEggTokens, loadedPlayer.DoubleXP));
		Assert.Equal((3f, 2), (loadedBoosters.FreezeMax, loadedBoosters.CoinValue));
		// CharacterSelection is never saved here, so its load gives the default list of IDs 0 and
		// 1.
		Assert.Equal(new[] { 0, 1 }, SaveDataManager.Load<CharacterSelection>().Characters.Select(x => x.ID));

		loadedPlayer.DeleteFile();
		// Once the file is deleted, a load gives a default PlayerData with high score 0.
		Assert.Equal(0, SaveDataManager.Load<PlayerData>().HighScore);
	}

	[Fact]
	public void PausingTheAppSavesEveryManagerAndTheGameLoadsItBack()
	{
		HopScene.Managers();
		GameManager.SetHighScore(99);
		GameManager.Instance.gameObject.SendMessage("OnApplicationPause", false);
		// Resuming, passed as false, writes nothing.
		Assert.Empty(Directory.GetFiles(Application.persistentDataPath));

		// Pausing writes the five files, listed by name in order.
		GameManager.Instance.gameObject.SendMessage("OnApplicationPause", true);
		Assert.Equal(new[] { "Achievement.dat", "BoosterData.dat", "CharacterData.dat", "Options.dat", "PlayerData.dat" },
			Directory.GetFiles(Application.persistentDataPath).Select(Path.GetFileName).Order());

		Engine.Reset();
		HopScene.Managers();
		// After the reset, the high score comes back from the saved data.
		Assert.Equal(99, GameManager.GetHighScore());
	}
}
