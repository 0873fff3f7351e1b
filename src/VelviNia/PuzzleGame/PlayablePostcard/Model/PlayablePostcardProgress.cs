/*
 * Tracks the farthest completed level, which starts at -1 for none, and the set of levels that
 * have a photo. A photo is owed while the photo count is at most that index: after level 0 is
 * completed the index is 0, and zero photos gives true. The postcard is done when every level has
 * a photo, and a repeated index adds nothing.
 */
using System.Collections.Generic;

namespace VelviNia.PuzzleGame.PlayablePostcard.Model
{
	public class PlayablePostcardProgress
	{
		private readonly PlayablePostcardLevelDatabase levelDatabase;
		private readonly HashSet<int> photoLevelIndices = new HashSet<int>();
		private int farthestCompletedLevelIndex = -1;

		public PlayablePostcardProgress(PlayablePostcardLevelDatabase levelDatabase)
		{
			this.levelDatabase = levelDatabase;
		}

		public int GetFarthestCompletedLevelIndex()
		{
			return farthestCompletedLevelIndex;
		}

		public void CompletedLevel()
		{
			farthestCompletedLevelIndex++;
		}

		public void AddPhoto(int levelIndex)
		{
			photoLevelIndices.Add(levelIndex);
		}

		public bool ShouldCreatePostcard()
		{
			return photoLevelIndices.Count <= farthestCompletedLevelIndex;
		}

		public bool HasCompletedPostcard()
		{
			return photoLevelIndices.Count == levelDatabase.LevelCount;
		}
	}
}
