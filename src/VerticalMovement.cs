/*
 * Moves a nest up and down between the position recorded at Start and Height above it. Movement
 * pauses while the nest is frozen or the game is not in play.
 */
using UnityEngine;

public class VerticalMovement : BaseMovement
{
	public float Height = 2.0f;

	private void Awake()
	{
		CurrentMovement = ENestMovement.Movement_Vertical;
		YMinOffset = 0.0f;
		YMaxOffset = Height;
	}

	public override void Start()
	{
		SetInitialPos(transform.position);
		base.Start();
	}

	public override void FixedUpdate()
	{
		if(IsFrozen == true || GameController.GetMovementState() != EGameMovementState.MoveState_PlayGame)
			return;

		Vector3 currPos = transform.position;

		// Past either limit, the position is clamped back and the direction is flipped; with a
		// start y of 0 and Height 2, the nest travels between 0 and 2.
		if(currPos.y < InitialPosition.y)
		{
			Direction = 1;
			currPos.y = InitialPosition.y;
		}
		else if(currPos.y > InitialPosition.y + Height)
		{
			Direction = -1;
			currPos.y = InitialPosition.y + Height;
		}

		float movement = Speed * Direction * Time.deltaTime;
		currPos.y += movement;
		transform.position = currPos;
	}
}
