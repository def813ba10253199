/*
 * Golden egg pickup that adds one golden egg on contact, plays a sound and places a pooled collect
 * effect, if any, at its position.
 */
using UnityEngine;

public class GoldenEggPickup : Pickup {
	bool IsUsed = false;

	protected override void OnPickup () {
	
		if(IsUsed)
			return;
		
		GameManager.AddGoldenEggs(1, false);
		// IsUsed blocks a repeat award; enabling or disabling resets it for reuse.
		IsUsed = true;
		SoundManager.Instance.PlaySFX(SoundManager.ActionType.Action_AchievementUnlocked);


		
		GameObject FX = FXPooler.Instance.GetPooledObject(EPooledFXTypes.FX_PowerCollect);

		if(FX)
		{
			FX.transform.position = transform.position;
		}
	}
	
	void OnEnable()
	{
		IsUsed = false;

	}

	void OnDisable()
	{
		IsUsed = false;
	}
	
	// Use this for initialization
	public override void Start () {
		
		base.Start();
	}
	
	// Update is called once per frame
	public override void Update () {
		base.Update();
	}
}
