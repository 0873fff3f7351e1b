/// <summary>
/// Read-only view of a level session: its current state and the moves it has used.
/// </summary>
public interface ILevelSession
{
	LevelSessionState SessionState { get; }

	int MovesUsed { get; }
}
