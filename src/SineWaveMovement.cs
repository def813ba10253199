/*
 * Moves a nest horizontally between the screen edges while its height follows InitialPosition.y
 * plus Height times sin(2x). It can also sample that same curve to produce a row of points.
 */
using UnityEngine;

public class SineWaveMovement : BaseMovement
{
	private float Rate;
	private float Height = 1.0f;

	private void Awake()
	{
		CurrentMovement = ENestMovement.Movement_Sine;
		YMinOffset = Height / 2.0f;
		YMinOffset = Height / 2.0f;
	}

	public override void Start()
	{
		base.Start();
	}

	public Vector3[] GetPosArray(int count)
	{
		// The object's depth from the camera lets the viewport corner map onto the object's plane,
		// and the left edge is taken as the mirror of the right.
		float distance = transform.position.z - Camera.main.gameObject.transform.position.z;
		
		Vector3 rightBoundary = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, distance));
		Vector3 bounds = collider.bounds.size;
		float halfWidth = bounds.x / 2.0f;

		float leftPosX = -rightBoundary.x + halfWidth;
		float rightPosX = rightBoundary.x - halfWidth;
		float distanceX = rightPosX - leftPosX;
		// The spacing is width divided by count, so the last point stops one step short of the
		// right edge: from -4 to 4 with count 4 gives x = -4, -2, 0, 2.
		float eachDistanceX = distanceX / count;
		
		Vector3 nextPos = new Vector3(leftPosX, 0, 0);
		Vector3[] result = new Vector3[count];
		for (int i = 0; i < count; ++i)
		{
			result[i] = nextPos;
			float sinOffset = Height * Mathf.Sin(nextPos.x * 2);
			result[i].y = InitialPosition.y + sinOffset;
			nextPos.x += eachDistanceX;
		}

		return result;
	}

	public override void FixedUpdate()
	{
		if(IsFrozen == true || GameController.GetMovementState() != EGameMovementState.MoveState_PlayGame)
			return;

		float objectHalfWidth = ObjectBounds.x / 2.0f;
		
		float currPosX = transform.position.x;
		
		if(currPosX >= ScreenSize.x - objectHalfWidth)
		{
			Direction = -1;
		}
		else if(currPosX <= -ScreenSize.x + objectHalfWidth)
		{
			Direction = 1;
		}
		
		float movement = Speed * Direction * Time.deltaTime;
		Vector3 newPos = transform.position;

		newPos += new Vector3(movement, 0, 0);
		float sinOffset = Height * Mathf.Sin(newPos.x * 2);
		// The height is recomputed from x each step rather than accumulated, so the nest stays on
		// the curve that GetPosArray samples.
		newPos.y = InitialPosition.y + sinOffset;

		transform.position = newPos;
	}
}
