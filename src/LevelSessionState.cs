/// <summary>
/// Playing is the first member, so it is the default state of a new session.
/// </summary>
public enum LevelSessionState
{
	Playing,
	Completed,
	Failed,
	Abandoned
}
