using UnityEngine;

public class TimeStopPower : Powerup {
	

	// Use this for initialization
	public override void Start () {
		
		// Marks this pickup as the time-stop power for GetPowerType and AddPower.
		PowerType = EPowerup.POWERUP_TIMERSTOP;
		base.Start();
	}
	
}
