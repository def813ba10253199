/*
 * Serializable booster tuning values with defaults set in the constructor; CoinPickup reads
 * CoinValue from it, and the file name set here picks its save file.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

[System.Serializable]
public class BoosterManager : DataSerializable
{
	public float FreezeMax;
	public float UnfreezeSpeed;
	
	public int MaxJetTimer;
	public int MaxMagnetTimer;
	public int MaxTimeStopTimer;
	public int CoinValue;
	
	public BoosterManager() : base()
	{
		FreezeMax = 5.0f;
		UnfreezeSpeed = 0.2f;
		MaxJetTimer = 5;
		MaxMagnetTimer = 5;
		MaxTimeStopTimer = 5;
		CoinValue = 1;
		FileName = "BoosterData.dat";
	}

}
