using UnityEngine;

/// <summary>
/// One pooled object: its type, the prefab to copy and how many copies the pool starts with.
/// </summary>
[System.Serializable]
public class ObjectType
{
	public EPooledObjectTypes type;
	public GameObject Object;
	public int InitialCount;
}
