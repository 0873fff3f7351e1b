/// <summary>
/// Mutable session record that starts in Playing with zero moves and a new id.
/// </summary>
public class LevelSession : ILevelSession
{
	public SessionId SessionId { get; } = new SessionId();

	public LevelSessionState SessionState { get; set; }

	public int MovesUsed { get; set; }
}
