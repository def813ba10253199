/*
 * Pools game objects per EPooledObjectTypes, prefilling InitialCount inactive instances of each
 * ObjectTypeList entry in Start. GetPooledObject hands out an inactive instance, reactivated and
 * detached from its parent, or instantiates a new one once all are in use; DisableAll deactivates
 * them all.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPooler : MonoBehaviour {
	public static ObjectPooler Instance;
	
	Dictionary<EPooledObjectTypes, List<GameObject>> PooledObjects;
	
	public ObjectType[] ObjectTypeList;
	
	void Awake()
	{
		Instance = this;
	}
	
	// Use this for initialization
	void Start () {
		
		// GetPooledObject and DisableAll must not be called before Start has run, as the
		// dictionary is built here.
		PooledObjects = new Dictionary<EPooledObjectTypes, List<GameObject>>();
		for(int i=0;i<ObjectTypeList.Length;i++)
		{
			List<GameObject> NewGameObjectList = new List<GameObject>();

			for(int j=0;j<ObjectTypeList[i].InitialCount;j++)
			{
				GameObject NewObject = (GameObject)Instantiate(ObjectTypeList[i].Object);
				NewObject.SetActive(false);
				NewGameObjectList.Add(NewObject);
			}

			PooledObjects.Add(ObjectTypeList[i].type, NewGameObjectList);
		
		}
	
	}
	
	GameObject GetObjectForType(EPooledObjectTypes type)
	{
		for(int i=0;i<ObjectTypeList.Length;i++)
		{
			if(ObjectTypeList[i].type == type)
				return ObjectTypeList[i].Object;
		}
	
		return null;
	}
	
	public GameObject GetPooledObject(EPooledObjectTypes type)
	{
		if(!PooledObjects.ContainsKey(type))
			return null;
				
		List<GameObject> Objects = PooledObjects[type];
		for(int i=0;i<Objects.Count;i++)
		{
			if(Objects[i] == null)
				continue;
				
			if(Objects[i].activeInHierarchy == false)
			{
				Objects[i].SetActive(true);
				
				for(int j=0;j<Objects[i].transform.childCount;j++)
				{
					Objects[i].transform.GetChild(j).gameObject.SetActive(true);
										
				}

				// Detaches the instance from any parent set during earlier use; worldPositionStays
				// false keeps its local values as world values.
				Objects[i].transform.SetParent(null, false);
				return Objects[i];
			}
			
		}
		
		// Unknown types never reach here, since the ContainsKey check returns null first.
		GameObject o =(GameObject)Instantiate(GetObjectForType(type));
		Objects.Add(o);
		return o;
	}
	

	public void DisableAll()
	{
		foreach(KeyValuePair<EPooledObjectTypes, List<GameObject>> entry in PooledObjects)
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
