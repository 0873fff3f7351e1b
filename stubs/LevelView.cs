// Stand-in for the level board: the puzzle itself is not rebuilt. Its moves and its ending come from the
// player's input.
using UnityEngine;

public class LevelView : UIView
{
	public LevelSession Session;

	public void Move()
	{
		Session.MovesUsed++;
		Debug.Log("Move " + Session.MovesUsed);
	}

	public void End(LevelSessionState state)
	{
		Session.SessionState = state;
		Debug.Log("Level " + state + " after " + Session.MovesUsed + " moves");
	}
}
