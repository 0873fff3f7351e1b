/*
 * Bridges the postcard flow to the shared level flow helpers and the view manager. Results are
 * handed back through `EnumeratorResult` holders that callbacks fill while the caller yields on
 * the returned enumerator. The start view's choice becomes a `ResultViewData`, and a finished
 * session becomes a Completed, Failed or Exit result plus its session id.
 */
using System.Collections;
using System.Collections.Generic;
using Fibers;
using VelviNia.PuzzleGame.PlayablePostcard;

public class PlayablePostcardFlowProvider : IPlayablePostcardFlowProvider
{
	private readonly UIViewManager uiViewManager;

	public PlayablePostcardFlowProvider(UIViewManager uiViewManager)
	{
		this.uiViewManager = uiViewManager;
	}

	public IEnumerator WaitForLevelStartView(LevelProxy levelProxy, EnumeratorResult<ResultViewData> data)
	{
		// The holder is created before the yield, so the caller can read `data.value` after the
		// wait. It keeps default values if the start callback never runs.
		data.value = new ResultViewData();
        yield return FlowHelper.WaitForLevelStartView(levelProxy, (startResult) => {
            data.value.WantToPlay = startResult.wantToPlay;
            data.value.StartBoosterInfo = startResult.selectedBoosters;
        });
	}

	public IEnumerator WaitForLevelPlayed(LevelProxy levelProxy, object startBoosterInfo, EnumeratorResult<PlayablePostcardLevelResult> levelResult, EnumeratorResult<string> levelSessionId)
	{
		// The booster info arrives as `object` because it was taken from `ResultViewData`. A
		// non-null value of another type throws `InvalidCastException`.
		var startBoosters = (List<LevelFlowBase.SelectedBooster>) startBoosterInfo;
        yield return FlowHelper.WaitForLevelPlayed(
            levelProxy,
            startBoosters,
            (session, nextLevel) =>
            {
                // `&&` binds tighter than `||`, so Failed always maps to Failed, and Abandoned
                // maps to Failed only after at least one move. Any other case, such as abandoning
                // with zero moves, maps to Exit.
                if (session.SessionState == LevelSessionState.Completed)
                {
                    levelResult.value = PlayablePostcardLevelResult.Completed;
                }
                else if (session.MovesUsed > 0 && session.SessionState == LevelSessionState.Abandoned || session.SessionState == LevelSessionState.Failed)
                {
                    levelResult.value = PlayablePostcardLevelResult.Failed;
                }
                else
                {
                    levelResult.value = PlayablePostcardLevelResult.Exit;
                }
                // This throws if the session object is not a `LevelSession`.
                levelSessionId.value = ((LevelSession)session).SessionId.id;
            });
	}

	public void FadeAndSwitchToMainMap()
	{
		uiViewManager.FadeAndSwitchView<MainMapView>();
	}
}
