/*
 * Defines the calls the postcard map controller uses to run a level's start view and play session,
 * and to return to the main map.
 */
using System.Collections;
using Fibers;

namespace VelviNia.PuzzleGame.PlayablePostcard
{
	public interface IPlayablePostcardFlowProvider
	{
		IEnumerator WaitForLevelStartView(LevelProxy levelProxy, EnumeratorResult<ResultViewData> data);

		IEnumerator WaitForLevelPlayed(LevelProxy levelProxy, object startBoosterInfo,
			EnumeratorResult<PlayablePostcardLevelResult> levelResult,
			EnumeratorResult<string> levelSessionId);

		void FadeAndSwitchToMainMap();
	}
}
