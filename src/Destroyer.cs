using UnityEngine;

public class Destroyer : MonoBehaviour
{
	/// <summary>
	/// Deactivates rather than destroys whatever enters the trigger, except the player and the ground.
	/// </summary>
	private void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag != Tags.Player && collision.gameObject.tag != "Ground")
		{
			collision.gameObject.SetActive(false);
		}
	}
}
