using UnityEngine;

public class Jetpack : Powerup {
	

	// Use this for initialization
	public override void Start () {
		
		// Marks this pickup as the jetpack for GetPowerType and AddPower.
		PowerType = EPowerup.POWERUP_JETPACK;
		base.Start();
	}
	
}
