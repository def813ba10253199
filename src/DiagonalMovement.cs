/*
 * Moves a nest back and forth along a tilted line that spans the screen width. At start it
 * randomly picks which end is raised by Height. Movement pauses while the nest is frozen or the
 * game is not in play.
 */
using UnityEngine;

public class DiagonalMovement : BaseMovement
{
	public Vector3 StartPos;
	public Vector3 EndPos;
	public Vector3 DirectionalVector;
	public float Height = 1.0f;

	private void Awake()
	{
		CurrentMovement = ENestMovement.Movement_Diagonal;
		YMinOffset = Height / 5.0f;
		YMaxOffset = Height / 5.0f;
	}

	public override void Start()
	{
		base.Start();

		Vector3 initPos = InitialPosition;
		float objectHalfWidth = ObjectBounds.x / 2.0f;
		
		StartPos = initPos;
		StartPos.x = -ScreenSize.x + objectHalfWidth;
		
		EndPos = initPos;
		EndPos.x = ScreenSize.x - objectHalfWidth;
		
		// Range(0, 10) yields 0 to 9, so each end has an even chance of being the raised one.
		int dice = UnityEngine.Random.Range(0, 10);
		if (dice < 5) {
			EndPos.y += Height;
		}
		else {
			StartPos.y += Height;
		}
		
		DirectionalVector = StartPos - EndPos;
		DirectionalVector.Normalize();

		transform.position = StartPos;
	}

	public override void FixedUpdate()
	{
		if(IsFrozen == true || GameController.GetMovementState() != EGameMovementState.MoveState_PlayGame)
			return;

		Vector3 currPos = transform.position;

		// Direction 1 moves along StartPos - EndPos, which points toward the start, so at either
		// end the sign flips and the nest bounces back.
		if(currPos.x >= EndPos.x)
		{
			Direction = 1;
		}
		else if(currPos.x <= StartPos.x)
		{
			Direction = -1;
		}
		
		Vector3 newMovement = DirectionalVector * Speed * Direction * Time.deltaTime;
		transform.position += newMovement;
	}
}
