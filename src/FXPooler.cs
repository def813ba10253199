/*
 * Pools effect objects per EPooledFXTypes, prefilled in Awake from ObjectTypeList only when video
 * quality is high. GetPooledObject reactivates an inactive instance and its direct children, or
 * instantiates a new one when all are in use; DisableAll deactivates every pooled instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class FXPooler : MonoBehaviour {
	public static FXPooler Instance;
	
	Dictionary<EPooledFXTypes, List<GameObject>> PooledObjects;
	
	public FXType[] ObjectTypeList;
	
	void Awake()
	{
		Instance = this;
		
		PooledObjects = new Dictionary<EPooledFXTypes, List<GameObject>>();
		
		//If we're still on the main Menu, there is no game manager, so use the current quality level
		VIDEO_QUALITY CurrentQuality;
		if(GameConfigurationManager.Instance == null)
		{
			Debug.Log(QualitySettings.GetQualityLevel());
			CurrentQuality = (VIDEO_QUALITY)QualitySettings.GetQualityLevel();
			Debug.Log(CurrentQuality);
		}
		else
		{
			CurrentQuality = GameConfigurationManager.Instance.GetVideoQuality();
		}

		// At any other quality the dictionary stays empty, so GetPooledObject returns null for
		// every type and callers must null-check.
		if(CurrentQuality == VIDEO_QUALITY.QUALITY_HIGH)
		{
			for(int i=0;i<ObjectTypeList.Length;i++)
			{
				List<GameObject> NewGameObjectList = new List<GameObject>();

				for(int j=0;j<ObjectTypeList[i].InitialCount;j++)
				{
					GameObject NewObject = (GameObject)Instantiate(ObjectTypeList[i].Object);
					NewObject.SetActive(false);
					NewGameObjectList.Add(NewObject);
				}

				// Dictionary.Add throws if two ObjectTypeList entries share a type.
				PooledObjects.Add(ObjectTypeList[i].type, NewGameObjectList);
		
			}
		
		}

	}
	
	void Start () {
		
	
	}
	
	GameObject GetObjectForType(EPooledFXTypes type)
	{
		for(int i=0;i<ObjectTypeList.Length;i++)
		{
			if(ObjectTypeList[i].type == type)
				return ObjectTypeList[i].Object;
		}
	
		return null;
	}
	
	public GameObject GetPooledObject(EPooledFXTypes type)
	{
		if(!PooledObjects.ContainsKey(type))
			return null;
				
		if(GameConfigurationManager.Instance.GetVideoQuality() == VIDEO_QUALITY.QUALITY_LOW)
			return null;

		List<GameObject> Objects = PooledObjects[type];
		// Null entries are skipped and stay in the list.
		for(int i=0;i<Objects.Count;i++)
		{
			if(Objects[i] == null)
				continue;
				
			if(Objects[i].activeInHierarchy == false)
			{
				Objects[i].SetActive(true);
				
				// Each direct child is reactivated too; deeper descendants keep their own active
				// state.
				for(int j=0;j<Objects[i].transform.childCount;j++)
				{
					Objects[i].transform.GetChild(j).gameObject.SetActive(true);
										
				}

				return Objects[i];
			}
			
		}
		
		Debug.Log("Creating effect");
		// The pool grows by one when no inactive instance exists; that instance keeps the prefab's
		// active state.
		GameObject o =(GameObject)Instantiate(GetObjectForType(type));
		Objects.Add(o);
		return o;
	}
	
	
	public void DisableAll()
	{
		foreach(KeyValuePair<EPooledFXTypes, List<GameObject>> entry in PooledObjects)
		{
			List<GameObject> Objects = entry.Value;
			for(int i=0;i<Objects.Count;i++)
			{
				if(Objects[i] == null)
					continue;

				Objects[i].SetActive(false);
			}
		}	
		
	}
	
	public void DestroyAll()
	{
	}
}
