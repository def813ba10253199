/*
 * Moves a nest left and right at Speed and reverses when its edge reaches a side of the screen.
 * Movement pauses while the nest is frozen or the game is not in play.
 */
using UnityEngine;

public class HorizontalMovement : BaseMovement
{
	private void Awake()
	{
		CurrentMovement = ENestMovement.Movement_Horizontal;
		YMinOffset = 0.0f;
		YMinOffset = 0.0f;
	}

	public override void Start()
	{
		base.Start();
	}

	public override void FixedUpdate()
	{
		if(IsFrozen == true || GameController.GetMovementState() != EGameMovementState.MoveState_PlayGame)
			return;

		float objectHalfWidth = ObjectBounds.x / 2.0f;

		float currPosX = transform.position.x;

		// The limits are inset by half the object's width so the nest stays fully on screen.
		if(currPosX >= ScreenSize.x - objectHalfWidth)
			Direction = -1;
		else if(currPosX <= -ScreenSize.x + objectHalfWidth)
			Direction = 1;

		float movement = Speed * Direction * Time.deltaTime;
		transform.position += new Vector3(movement, 0, 0);
	}
}
