/// <summary>
/// The player's options, saved in Options.dat.
/// </summary>
[System.Serializable]
public class GameOptions : DataSerializable
{
	public VIDEO_QUALITY VideoQuality;
	public bool Mute;
	public float MasterVolume;

	public GameOptions() : base()
	{
		VideoQuality = VIDEO_QUALITY.QUALITY_HIGH;
		Mute = false;
		MasterVolume = 1.0f;
		FileName = "Options.dat";
	}
}
