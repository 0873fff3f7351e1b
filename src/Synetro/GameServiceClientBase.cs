/*
 * Sets the shared contract for game-service clients (scores, achievements, login state and their
 * built-in screens) and keeps one static instance, which CreateInstance must set before Instance
 * is read.
 */
using System;
using UnityEngine;

namespace Synetro
{
	public abstract class GameServiceClientBase
	{
		private static GameServiceClientBase instance;

		public static GameServiceClientBase Instance	
		{ 
			get 
			{ 
				// Reading Instance before CreateInstance has run throws instead of returning null.
				if(instance == null)
				{
					throw new Exception("GameServiceClientBase has not been instantiated, yet!");
				}

				return instance;
			} 
		}

		public virtual bool TryShowLogin()
		{
			return false;
		}

		public abstract void SubmitScore(string leaderboardId, int score);

		public abstract void SubmitAchievement(string achievementID, float progressPercentage);

		public abstract bool ContainsAchievement(string achievementID);

		public abstract bool IsLoggedIn();

		public abstract void ShowLeaderboards();

		public abstract void ShowAchievements();

		public static void CreateInstance(bool enableLeaderboards, bool enableAchivements)
		{
			// Each call replaces the shared instance with a new client object.
			instance = new GooglePlayGameServicesClient();
		}
	}
}
