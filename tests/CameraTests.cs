/*
 * Checks that CameraMovement follows the player for one frame, then eases toward a set lerp
 * position.
 */
using UnityEngine;

/// <summary>The camera.</summary>
public class CameraTests : SceneTest
{
	[Fact]
	public void TheCameraFollowsThePlayerThenEasesTowardTheNest()
	{
		HopScene scene = HopScene.Build();
		CameraMovement movement = scene.CameraMovement;
		movement.ShouldFollow = true;
		Play(1);
		Assert.Equal(-3.4f + 2f, movement.transform.position.y, 3);

		movement.ShouldFollow = false;
		movement.ShouldLerp = true;
		movement.LerpSpeed = 5f;
		movement.LerpPosition = new Vector3(0f, 4f, 0f);
		Play(1);
		// The first eased frame adds a tenth of the gap from -1.4 to 5; y settles at 5 even though
		// LerpPosition.y is 4.
		Assert.Equal(-1.4f + (5f + 1.4f) * 0.1f, movement.transform.position.y, 3);
		Play(200);
		Assert.Equal(5f, movement.transform.position.y, 2);
	}
}
