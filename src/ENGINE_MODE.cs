/// <summary>
/// What GE_GameEngine is doing: nothing (no run yet, or the run was closed), a run being driven, or
/// the replay of the last run.
/// </summary>
public enum ENGINE_MODE
{
	none,
	gameplay,
	replay
}
