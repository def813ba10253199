/*
 * Makes this collider a one-way platform for the current player: it is solid once the player is
 * above it and passable when the player is well below. When an unparented body, or one attached to
 * this object, leaves the platform, its children and the platform itself go back to the Default
 * layer and base sorting order. The body is then detached and the platform is marked used until it
 * is enabled again.
 */
using UnityEngine;

public class OnewayCollision : MonoBehaviour
{
	private PlayerController GameController = null;
	private GameObject m_rEggy = null;

	private GameObject m_rLastNest = null;
	
	public bool m_bIsUsed = false;
	
	void Start()
	{
		GameController = GameObject.FindGameObjectWithTag(Tags.GameController).GetComponent<PlayerController>();
	}
	
	void Update()
	{
		m_rEggy = GameController.GetCurrentPlayer();
		m_rLastNest = GameController.GetLastNest();
		
		if(m_rEggy)
		{
			// The platform turns solid only after the player clears its top by the player's own
			// height; between that and one unit below, the previous state is kept.
			if(m_rEggy.transform.position.y > transform.position.y + m_rEggy.collider.bounds.size.y)
			{
				collider.isTrigger = false;
			}
			else if(m_rEggy.transform.position.y < transform.position.y - 1.0f)
			{
				collider.isTrigger = true;
			}
		}
	}

	public virtual void OnCollisionExit(Collision collision) 
	{
		if (collision.transform.parent == null || collision.transform.parent == transform)
		{
			foreach (Transform child in transform) {
				if (child.renderer != null) {
					child.renderer.sortingOrder = 1;
				}
				if (child.gameObject != null) {
					child.gameObject.layer = LayerMask.NameToLayer("Default");
				}
			}
			
			renderer.sortingOrder = 0;

			gameObject.layer = LayerMask.NameToLayer("Default");
			collision.transform.parent = null;
			collider.isTrigger = true;
			m_bIsUsed = true;
		}
	}

	void OnEnable()
	{
		m_bIsUsed = false;

		Animator reflection = gameObject.GetComponent<Animator>();
		if(reflection)
		{
			reflection.SetBool("Reset", true);
			reflection.SetLayerWeight(1, 1);
		}
	}
}
