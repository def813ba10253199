/*
 * Base for saved data classes; subclasses set FileName, which SaveDataManager and DeleteFile join
 * to Application.persistentDataPath to locate the file.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

[System.Serializable]
public class DataSerializable {
	protected string FileName = "Data.dat";
	
	public DataSerializable()
	{
	
	}
	
	public string GetFileName()
	{
		return FileName;
	}
	
	public void DeleteFile()
	{
		System.IO.File.Delete(Application.persistentDataPath + "/" + GetFileName());
	}
}
