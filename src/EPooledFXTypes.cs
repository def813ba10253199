/// <summary>
/// Pooled effect kinds, each paired with a prefab in an FXType entry.
/// </summary>
public enum EPooledFXTypes
{
	FX_TokenCollect,
	FX_PowerCollect
}
