using UnityEngine;

/// <summary>
/// Persistent singleton that keeps the player's options: video quality, mute and master volume.
/// </summary>
public class GameConfigurationManager : MonoBehaviour
{
	public static GameConfigurationManager Instance = null;

	public GameOptions Options;

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		if (Instance != null)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		Options = SaveDataManager.Load<GameOptions>();
	}

	public VIDEO_QUALITY GetVideoQuality()
	{
		return Options.VideoQuality;
	}

	public bool isMuted()
	{
		return Options.Mute;
	}

	public float GetMasterVolume()
	{
		return Options.MasterVolume;
	}

	public void SaveOptions()
	{
		SaveDataManager.Save(Options);
	}
}
