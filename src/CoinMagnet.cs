using UnityEngine;

public class CoinMagnet : Powerup {
	

	// Use this for initialization
	public override void Start () {
		
		// Tags this pickup so GetPowerType reports it as the magnet power.
		PowerType = EPowerup.POWERUP_MAGNET;
		base.Start();
	}
	
}
