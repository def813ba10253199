using UnityEngine;

/// <summary>
/// Holds one material that several objects can share.
/// </summary>
public class SharedMat : MonoBehaviour
{
	public Material Mat1;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
