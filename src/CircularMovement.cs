/*
 * Moves an object around a full circle of radius Length centered on InitialPosition. The angle
 * grows without bound by Speed times Direction radians per second while the game is in play and
 * the object isn't frozen.
 */
using UnityEngine;

public class CircularMovement : BaseMovement
{
    private float CircularAngle;
    public float Length = 1;

    // Use this for initialization
    void Awake()
    {
        CurrentMovement = ENestMovement.Movement_Circular;
    
        // Get screen size.
        float Z = transform.position.z - Camera.main.gameObject.transform.position.z;
        ScreenSize = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, Z));

        // Calculate size of object in world units.
        ObjectBounds = collider.bounds.size;

        // Same radius rule as the arc: half the right-edge world x plus half the object's width.
        Length = ScreenSize.x / 2 + ObjectBounds.x / 2;
        YMinOffset = Length / 2;
        YMaxOffset = Length;
    }

    public override void Start()
    {
        base.Start();
        SetInitialPos(transform.position);
    }

    public Vector3 GetPosAt(float angle)
    {
        // Angle 0 puts the object Length straight above the center, and positive angles turn
        // counterclockwise.
        Vector3 v = new Vector3(0, Length, 0);
        float a = v.x * Mathf.Cos(angle) - v.y * Mathf.Sin(angle);
        float b = v.x * Mathf.Sin(angle) + v.y * Mathf.Cos(angle);

        Vector3 pos = new Vector3(a,b,0);

        return pos + InitialPosition;
    }

    public override void FixedUpdate()
    {
        if (IsFrozen || GameController.GetMovementState() != EGameMovementState.MoveState_PlayGame)
        {
            return;
        }

        CircularAngle += Direction * Speed * Time.deltaTime;

        // Set position of object.
        transform.position = GetPosAt(CircularAngle);
    }
}
