/*
 * Swings an object back and forth along a half circle whose center sits one radius above or below
 * its start point. Awake picks the half and the radius, SetInitialPos moves the center, and
 * FixedUpdate advances the angle and places the object through GetPosAt, reversing direction at
 * each end.
 */
using System;
using UnityEngine;

/// <summary>
/// Used for ArcMovement
/// </summary>
public class ArcMovement : BaseMovement
{
    public float CircularAngle;
    private float MaxAngle = 180; // opposite
    public float Length = 1;

    public float InitialAngle;

    public bool UpArc = false;

    // Use this for initialization
    void Awake()
    {
        CurrentMovement = ENestMovement.Movement_Arc;
        
        // Get screen size.
        float Z = transform.position.z - Camera.main.gameObject.transform.position.z;
        ScreenSize = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, Z));

        // Calculate size of object in world units.
        ObjectBounds = collider.bounds.size;

        // The radius is half the right-edge world x plus half the object's width; for example, 4
        // and 1 give 2.5.
        Length = ScreenSize.x / 2 + ObjectBounds.x / 2;

        // Range(0, 10) yields 0 to 9, so each half of the circle has an even chance.
        int bottom = UnityEngine.Random.Range(0, 10);

        if (bottom < 5)
        {
            InitialAngle = 0;

            YMinOffset = Length / 5;
            YMaxOffset = Length / 5;
            UpArc = false;
        }
        else
        {
            InitialAngle = 180;

            YMinOffset = Length / 5;
            YMaxOffset = Length / 5;
            UpArc = true;
        }

        InitialAngle = Mathf.Deg2Rad * InitialAngle;

        MaxAngle = Mathf.Deg2Rad * MaxAngle + InitialAngle;
        // The angle starts midway; for InitialAngle 0 and MaxAngle π this is π/2, directly above a
        // center that SetInitialPos puts Length below the start, so the object begins at its start
        // point.
        CircularAngle = Mathf.Lerp(InitialAngle, MaxAngle, 0.5f);
    }

    public override void Start()
    {
        base.Start();
    }

    public override void SetInitialPos(Vector3 Pos)
    {
        if( UpArc )
        {
            Pos.y += Length;
        }
        else
        {
            Pos.y -= Length;
        }

        base.SetInitialPos(Pos);
    }

    public Vector3 GetPosAt(float angle)
    {
        Vector3 v = new Vector3(Length, 0, 0);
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

        // The angle can pass an end by one step before the direction flips.
        if (CircularAngle > MaxAngle)
        {
            Direction = -1;
        }
        else if (CircularAngle < InitialAngle)
        {
            Direction = 1;
        }

        // Set position of object.
        transform.position = GetPosAt(CircularAngle);
    }
}
