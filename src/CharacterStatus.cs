/// <summary>
/// Serializable struct that holds only an integer ID, which defaults to 0.
/// </summary>
[System.Serializable]
public struct CharacterStatus
{
	public int ID;
}
