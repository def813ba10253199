/// <summary>
/// Seven nest movement kinds, numbered 0 to 6 in declared order.
/// </summary>
public enum ENestMovement
{
	Movement_Static,
	Movement_Horizontal,
	Movement_Vertical,
	Movement_Diagonal,
	Movement_Sine,
	Movement_Circular,
	Movement_Arc
}
