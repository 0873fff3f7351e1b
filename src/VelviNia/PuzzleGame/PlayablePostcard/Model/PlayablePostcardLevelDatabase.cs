/*
 * Builds one level proxy for each index from zero to the count minus one. Five levels give indices
 * 0 to 4, and GetLevel throws for any index outside that range.
 */
using System.Collections.Generic;

namespace VelviNia.PuzzleGame.PlayablePostcard.Model
{
	public class PlayablePostcardLevelDatabase
	{
		private readonly List<LevelProxy> levels = new List<LevelProxy>();

		public PlayablePostcardLevelDatabase(int levelCount)
		{
			for (var index = 0; index < levelCount; index++)
				levels.Add(new LevelProxy(index));
		}

		public int LevelCount
		{
			get { return levels.Count; }
		}

		public LevelProxy GetLevel(int index)
		{
			return levels[index];
		}
	}
}
