/// <summary>
/// Numbered as the engine's quality levels, so a level casts to a value.
/// </summary>
public enum VIDEO_QUALITY
{
	QUALITY_LOW = 0,
	QUALITY_HIGH = 1
}
