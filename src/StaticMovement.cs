/*
 * Tags a nest as static; beyond that, only the shared base setup runs.
 */
using UnityEngine;

public class StaticMovement : BaseMovement
{
	private void Awake()
	{
		CurrentMovement = ENestMovement.Movement_Static;
		YMinOffset = 0.0f;
		YMinOffset = 0.0f;
	}

	public override void Start()
	{
		base.Start();
	}
}
