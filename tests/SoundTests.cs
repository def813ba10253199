/*
 * Checks the sound manager. Each action plays its clip as a one-shot on the camera's audio source,
 * nothing plays with effects switched off, and background music takes mute and volume from the
 * options until they are set directly.
 */
using UnityEngine;

/// <summary>Sound.</summary>
public class SoundTests : SceneTest
{
	[Fact]
	public void EffectsFollowTheActionAndTheSwitchAndMusicTakesTheOptions()
	{
		HopScene.Managers();
		SoundManager sound = SoundManager.Instance;
		AudioSource source = Camera.main.audio;
		sound.ButtonSound = new AudioClip { name = "Button" };
		// The test's own order: the unfreeze clip before the freeze clip.
		sound.AvailableAudio.Reverse();
		sound.enabled = false;
		sound.enabled = true;
		foreach (SoundManager.ActionType action in new[] { SoundManager.ActionType.Action_Jump, SoundManager.ActionType.Action_CollectPower, SoundManager.ActionType.Action_Freeze, SoundManager.ActionType.Action_UnFreeze, SoundManager.ActionType.Action_ButtonClicked })
		{
			sound.PlaySFX(action);
		}
		// The jump clip is checked by prefix only, and the others by exact name in order.
		Assert.StartsWith("SFX_Jump", source.oneShots[0].name);
		Assert.Equal(new[] { "SFX_Power", "SFX_Freeze", "SFX_UnFreeze", "Button" }, source.oneShots.Skip(1).Select(x => x.name));
		sound.EnableSFX(false);
		sound.PlaySFX(SoundManager.ActionType.Action_CollectCoin);
		// With effects off, the coin clip is not played and the count stays at 5.
		Assert.Equal(5, source.oneShots.Count);

		GameConfigurationManager.Instance.Options.Mute = true;
		GameConfigurationManager.Instance.Options.MasterVolume = 0.5f;
		sound.PlayBGM("Game");
		// The music clip is named BGM_ plus the given name, loops, and takes mute and volume from
		// the options.
		Assert.Equal(("BGM_Game", true, true, true, 0.5f), (source.clip.name, source.isPlaying, source.loop, source.mute, source.volume));
		sound.SetVolume(0.3f);
		sound.EnableAllAudio(true);
		// EnableAllAudio(true) unmutes the source and turns effects back on, while SetVolume's 0.3
		// holds.
		Assert.Equal((false, 0.3f, true), (source.mute, source.volume, sound.bEnableSFX));
	}
}
