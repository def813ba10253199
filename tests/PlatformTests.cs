/*
 * Checks a one-way nest, whose collider is a trigger while the player is below and solid once the
 * player is above. The nest lets the player go and marks itself used when left, then resets when
 * reactivated. Also checks that the Destroyer deactivates whatever enters it except the player and
 * the ground.
 */
using UnityEngine;

/// <summary>One-way platforms and the Destroyer.</summary>
public class PlatformTests : SceneTest
{
	[Fact]
	public void ANestLetsThePlayerUpThroughItAndIsUsedOnceLeft()
	{
		HopScene scene = HopScene.Build();
		OnewayCollision nest = scene.Nests[2].GetComponent<OnewayCollision>();
		Animator animator = nest.gameObject.AddComponent<Animator>();
		// With the player below at y -2, the collider stays a trigger so the player can pass up
		// through it.
		scene.Player.transform.position = new Vector3(2f, -2f, 0f);
		Play(1);
		Assert.True(nest.collider.isTrigger);
		// Above it at y 1.5, the collider turns solid to land on.
		scene.Player.transform.position = new Vector3(2f, 1.5f, 0f);
		Play(1);
		Assert.False(nest.collider.isTrigger);

		scene.Player.transform.SetParent(nest.transform, true);
		// Leaving unparents the player, turns the collider back into a trigger and marks the nest
		// used.
		nest.gameObject.SendMessage("OnCollisionExit", new Collision(scene.Player));
		Assert.Null(scene.Player.transform.parent);
		Assert.True(nest.collider.isTrigger);
		Assert.True(nest.m_bIsUsed);

		// Deactivating and reactivating clears the used flag, sets the animator's Reset bool and
		// sets layer 1's weight to 1.
		nest.gameObject.SetActive(false);
		nest.gameObject.SetActive(true);
		Assert.False(nest.m_bIsUsed);
		Assert.True(animator.GetBool("Reset"));
		Assert.Equal(1f, animator.GetLayerWeight(1));
	}

	[Fact]
	public void TheDestroyerDeactivatesWhatEntersButThePlayerAndTheGround()
	{
		HopScene scene = HopScene.Build();
		GameObject destroyer = HopScene.Spawn<Destroyer>("Destroyer", new Vector3(0f, -8f, 0f)).gameObject;
		GameObject ground = HopScene.Create("Ground", "Ground");
		ground.AddComponent<Collider>();
		ground.SetActive(true);
		scene.Coin.gameObject.AddComponent<Collider>();
		foreach (GameObject other in new[] { scene.Player, ground, scene.Coin.gameObject })
		{
			// Each object reaches the destroyer through its collider as a trigger entry.
			destroyer.SendMessage("OnTriggerEnter", other.collider);
		}
		Assert.True(scene.Player.activeSelf && ground.activeSelf);
		Assert.False(scene.Coin.gameObject.activeSelf);
	}
}
