/// <summary>
/// Nests move only while the run is in play.
/// </summary>
public enum EGameMovementState
{
	MoveState_PlayGame,
	MoveState_GameOver
}
