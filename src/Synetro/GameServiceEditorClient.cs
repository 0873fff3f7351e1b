/*
 * Acts as a game-service client that only writes a log line on every call and returns fixed
 * answers, so every achievement lookup succeeds while every login check fails.
 */
using UnityEngine;

namespace Synetro
{
	public class GameServiceEditorClient : GameServiceClientBase
	{
		
		public override void SubmitScore(string leaderboardId, int score)
		{
			Debug.Log("GameServiceEditorClient/SubmitScore - Not Implemented");
		}

		public override void SubmitAchievement(string achievementID, float progressPercentage)
		{
			Debug.Log("GameServiceEditorClient/SubmitAchievement - Not Implemented");
		}

		public override bool ContainsAchievement(string achievementID)
		{
			Debug.Log("GameServiceEditorClient/ContainsAchievement - Not Implemented");
			// Returns true for any achievement ID, including null or empty, with no lookup.
			return true;
		}

		public override bool IsLoggedIn()
		{
			Debug.Log("GameServiceEditorClient/IsSignedIn - Not Implemented");
			// Always reports signed out, whatever was called before.
			return false;
		}

		public override void ShowLeaderboards()
		{
			Debug.Log("GameServiceEditorClient/ShowLeaderboards - Not Implemented");
		}

		public override void ShowAchievements()
		{
			Debug.Log("GameServiceEditorClient/ShowAchievements - Not Implemented");
		}



	}
}
