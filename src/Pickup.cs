/*
 * Base for collectibles: each frame it measures the current player's distance in the XY plane and,
 * within 1.25 times the player's collider width, calls OnPickup and deactivates itself; a width of
 * 2 gives a 2.5-unit reach.
 */
using UnityEngine;

public abstract class Pickup : MonoBehaviour {

	protected PlayerController GameController;

	// Use this for initialization
	public virtual void Start () {
		
		GameController = GameObject.FindGameObjectWithTag(Tags.GameController).GetComponent<PlayerController>();
	}
	
	protected abstract void OnPickup ();
	
	// Update is called once per frame
	public virtual void Update () {
		
		GameObject CurrentPlayer = GameController.GetCurrentPlayer();
		if(!CurrentPlayer)
			return;
		
		if(Vector2.Distance(transform.position, CurrentPlayer.transform.position) < CurrentPlayer.collider.bounds.size.x * 1.25f)
		{
			OnPickup();
			gameObject.SetActive(false);
		}
	}
	
	public virtual void OnTriggerEnter (Collider collider) {
		
	}
}
