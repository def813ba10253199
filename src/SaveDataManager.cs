/*
 * Loads and saves DataSerializable subclasses with BinaryFormatter, building each path from
 * Application.persistentDataPath and the file name an instance reports. Load falls back to a
 * default-constructed object when the file is absent or fails to deserialize.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;


public class SaveDataManager {
	
	SaveDataManager()
	{
		
	}
	
	
public static T Load<T >() where T : new()
{ 
	//Create DefaultConstructable object
	T DataToReturn = new T();
	// A second instance is made only to read its file name; the cast throws InvalidCastException
	// if T does not derive from DataSerializable.
	DataSerializable TypeDataLoaded = (DataSerializable)(object)new T();
    if (System.IO.File.Exists(Application.persistentDataPath + "/" + TypeDataLoaded.GetFileName())) 
	{ 
        BinaryFormatter Bf = new BinaryFormatter(); 
        FileStream FileReader = System.IO.File.Open(Application.persistentDataPath + "/" + TypeDataLoaded.GetFileName(), FileMode.Open); 
        
        try
        {
            DataToReturn = (T) Bf.Deserialize(FileReader);
            Debug.Log("Loaded " + DataToReturn + " Successful" ); 
        }
        catch (System.Runtime.Serialization.SerializationException)
        {
            Debug.LogError("Failed To Load File" ); 
        }
        FileReader.Close(); 
    } 
    else 
	{ 
        
        Debug.LogError("Failed To Load File" ); 
    } 

	
	return DataToReturn;
} 


    public static void Save<T>(T Obj) 
	{
		DataSerializable TypeDataLoaded = (DataSerializable)(object)Obj;
        BinaryFormatter Bf = new BinaryFormatter(); 
        FileStream File = System.IO.File.Create(Application.persistentDataPath + "/" + TypeDataLoaded.GetFileName()); 
        
		if(File.CanWrite)
		{
			
			Debug.Log("Saved Successfully " +  TypeDataLoaded.GetFileName());
		}
		else
		{
			
			Debug.LogError("Failed To Save File" ); 
		}
        
        // File.Create truncates any earlier file, so the whole object graph replaces it.
        Bf.Serialize(File, Obj);
        File.Close(); 
        
    } 
 
}
