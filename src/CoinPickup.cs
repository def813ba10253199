/*
 * Coin pickup that adds tokens when the player comes within reach, and drifts toward the player
 * while a magnet is active.
 */
using UnityEngine;

public class CoinPickup : Pickup {
	int CoinValue = 1;
	bool IsUsed = false;
	bool MagnetEnabled = false;


	protected override void OnPickup () {
	
		if(IsUsed)
			return;

		// With double tokens on, the run's EggTokens gets twice CoinValue, e.g. 2 for a value of
		// 1, while AddTokens below still receives the single value.
		if(GameManager.GetDoubleTokens())
		{
			GameController.EggTokens += CoinValue *2;
		}
		else
		{
			GameController.EggTokens += CoinValue;
		}

		GameManager.AddTokens(CoinValue);
		// IsUsed blocks a second award; OnEnable and OnDisable reset it so a pooled coin can be
		// reused.
		IsUsed = true;
		MagnetEnabled = false;

		SoundManager.Instance.PlaySFX(SoundManager.ActionType.Action_CollectCoin);

		GameObject FX = FXPooler.Instance.GetPooledObject(EPooledFXTypes.FX_TokenCollect);
		if(FX)
		{
			FX.transform.position = transform.position;
		}
	}
	
	void OnEnable()
	{
		IsUsed = false;
		CoinValue = GameManager.Instance.BoosterData.CoinValue;
		MagnetEnabled = false;

	}

	void OnDisable()
	{
		IsUsed = false;
		MagnetEnabled = false;

	}
	
	// Use this for initialization
	public override void Start () {
		
		base.Start();
		CoinValue = GameManager.Instance.BoosterData.CoinValue;


	}
	
	// Update is called once per frame
	public override void Update () {
		// Within 5 units the coin moves toward the player at 6 units per second, and setting
		// MagnetEnabled keeps this coin under pull after the global magnet ends.
		if(GameController.PowerMagnetEnabled || MagnetEnabled)
		{
			Vector3 CoinPosition = transform.position;
			GameObject Player = GameController.GetCurrentPlayer();
			
			if(!Player)
				return;
				
			Vector3 playerPosition = Player.transform.position;
			
			float Distance = Vector3.Distance(CoinPosition, playerPosition);
			if(Distance < 5.0f)
			{
				transform.position = Vector3.MoveTowards(CoinPosition, playerPosition, Time.deltaTime*6.0f);
				MagnetEnabled = true;
			}
			
			
			
		}
		base.Update();
	}
	
}
