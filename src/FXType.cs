using UnityEngine;

/// <summary>
/// One pooled effect: its type, the prefab to copy and how many copies the pool starts with.
/// </summary>
[System.Serializable]
public class FXType
{
	public EPooledFXTypes type;
	public GameObject Object;
	public int InitialCount;
}
