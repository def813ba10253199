using UnityEngine;

/// <summary>
/// Persistent singleton that keeps the store's character list.
/// </summary>
public class StoreDatabase : MonoBehaviour
{
	public static StoreDatabase Instance = null;

	public CharacterSelection CharacterData;

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		if (Instance != null)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		CharacterData = SaveDataManager.Load<CharacterSelection>();
	}

	public void Save()
	{
		SaveDataManager.Save(CharacterData);
	}
}
