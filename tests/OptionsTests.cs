/*
 * Changes the default options and adds a character, saves both, then resets the engine and
 * rebuilds the managers to check that every value loads back.
 */
using UnityEngine;

/// <summary>Options and store data.</summary>
public class OptionsTests : SceneTest
{
	[Fact]
	public void OptionsAndCharactersAreSavedAndLoadedBack()
	{
		HopScene.Managers();
		GameConfigurationManager options = GameConfigurationManager.Instance;
		Assert.Equal((VIDEO_QUALITY.QUALITY_HIGH, false, 1f), (options.GetVideoQuality(), options.isMuted(), options.GetMasterVolume()));
		(options.Options.VideoQuality, options.Options.Mute, options.Options.MasterVolume) = (VIDEO_QUALITY.QUALITY_LOW, true, 0.25f);
		options.SaveOptions();
		StoreDatabase.Instance.CharacterData.Characters.Add(new CharacterStatus { ID = 2 });
		StoreDatabase.Instance.Save();

		// The reset drops the managers, so the values below can only come from the saved files.
		Engine.Reset();
		HopScene.Managers();
		options = GameConfigurationManager.Instance;
		Assert.Equal((VIDEO_QUALITY.QUALITY_LOW, true, 0.25f), (options.GetVideoQuality(), options.isMuted(), options.GetMasterVolume()));
		// The list already holds IDs 0 and 1, and the added 2 follows them.
		Assert.Equal(new[] { 0, 1, 2 }, StoreDatabase.Instance.CharacterData.Characters.Select(x => x.ID));
	}
}
