/*
 * Pickup adding a random number of seconds, rolled and displayed whenever it is enabled.
 */
using UnityEngine;

public class TimePickup : Pickup
{
	public int TimeMin;
	public int TimeMax;
	
	int TimeToAdd;
	
	public UnityEngine.UI.Text TextReference;
	
	protected override void OnPickup()
	{
		if(GameController)
		{
			GameController.AddTime(TimeToAdd);
			
			SoundManager.Instance.PlaySFX(SoundManager.ActionType.Action_CollectCoin);

		GameObject FX = FXPooler.Instance.GetPooledObject(EPooledFXTypes.FX_TokenCollect);
		if(FX)
		{
			FX.transform.position = transform.position;
		}

		}

		gameObject.SetActive(false);

	}
	
	void OnEnable()
	{
		
		// Integer Random.Range excludes the max, so the +1 makes TimeMax reachable; TimeMin 3 and
		// TimeMax 5 give 3, 4 or 5.
		TimeToAdd = Random.Range(TimeMin,TimeMax + 1);
	
	
		TextReference.text = TimeToAdd.ToString();
	}
	
	void OnDisable()
	{
		
	}

	// Use this for initialization
	public override void Start () {
		
		base.Start();
	
	}
}
