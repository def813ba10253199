/*
 * Pickup that, when collected, marks itself activated, registers with the player controller
 * through AddPower, counts toward the powers-collected achievement and shows a collect effect;
 * subclasses set PowerType in Start before calling the base.
 */
using UnityEngine;

public class Powerup : Pickup {
	bool bIsActivated = false;

	protected GameObject Player;
	protected EPowerup PowerType;
	
	public EPowerup GetPowerType()
	{
		return PowerType;
	}
	
	public bool IsActivated()
	{
		return bIsActivated;
	}
	public virtual void Activate()
	{
		bIsActivated = true;
		GameController.AddPower(this);
	}
	
	public virtual void Deactivate()
	{
		bIsActivated = false;
	}
	
	protected override void OnPickup()
	{
		Activate();
		// Pickup.Update calls SetActive(false) again after OnPickup returns.
		gameObject.SetActive(false);
		
		AchievementTracker.Instance.AddAchivementValue(EAchievementTypes.Total_Powers_Collected, 1);
		
		GameObject FX = FXPooler.Instance.GetPooledObject(EPooledFXTypes.FX_PowerCollect);

		
		if(FX != null)
		{
			FX.transform.position = transform.position;
		}
	}

	// Use this for initialization
	public override void Start () {
		
		base.Start();
	}
}
