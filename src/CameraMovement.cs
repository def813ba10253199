/*
 * Moves the camera only on its y axis, and only while a current player exists. While ShouldFollow
 * is set, it tracks the player at FollowOffset above and records that position. Otherwise, while
 * ShouldLerp is set, it eases toward the recorded height plus CamOffset.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
	public float LerpSpeed = 1f;

	public float CamOffset = 1f;

	public float FollowOffset = 2f;

	public PlayerController GameController;

	public Vector3 LerpPosition;

	public bool ShouldLerp;

	public bool ShouldFollow;

	private void Start()
	{
		GameController = GameObject.FindGameObjectWithTag(Tags.GameController).GetComponent<PlayerController>();
	}

	private void Update()
	{
		GameObject currentPlayer = GameController.GetCurrentPlayer();
		if (ShouldFollow && currentPlayer)
		{
			Vector3 position = transform.position;
			position.y = currentPlayer.transform.position.y + FollowOffset;
			transform.position = position;
			LerpPosition = position;
		}
		else if (ShouldLerp && currentPlayer)
		{
			LerpToNest();
		}
	}

	private void LerpToNest()
	{
		float y = transform.position.y;
		// The frame-scaled Lerp factor only closes part of the gap each frame.
		float newY = Mathf.Lerp(y, LerpPosition.y + CamOffset, Time.deltaTime * LerpSpeed);
		Vector3 position = transform.position;
		position.y = newY;
		transform.position = position;
		// Stops once the eased height falls within Approximately's tolerance of the goal; until
		// then ShouldLerp stays on.
		if (Mathf.Approximately(newY, LerpPosition.y + CamOffset))
		{
			ShouldLerp = false;
		}
	}
}
