/*
 * Coroutines for the two steps of playing a level. One shows the start view and waits for it to
 * close. The other switches to a level view and waits until its session leaves Playing. Each
 * passes its result to a callback rather than returning it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class FlowHelper
{
	public static IEnumerator WaitForLevelStartView(LevelProxy levelProxy, Action<LevelStartView> callback)
	{
		var startView = UIViewManager.Instance.ShowView<LevelStartView>();
		Debug.Log("Level start view: level " + levelProxy.Index);
		yield return startView.WaitForClose();
		callback(startView);
	}

	public static IEnumerator WaitForLevelPlayed(LevelProxy levelProxy, List<LevelFlowBase.SelectedBooster> boosters, Action<ILevelSession, LevelProxy> callback)
	{
		UIViewManager.Instance.FadeAndSwitchView<LevelView>();
		yield return UIViewManager.Instance.WaitForFadeAndSwitch();

		var session = new LevelSession();
		UIViewManager.Instance.FindView<LevelView>().Session = session;
		Debug.Log("Level " + levelProxy.Index + " started, session " + session.SessionId.id + ", boosters: " + string.Join(" ", boosters.Select(booster => booster.Name)));

		// Polls once a frame, and only LevelView.End moves the state off Playing.
		while (session.SessionState == LevelSessionState.Playing)
			yield return null;
		// The next proxy is always the played index plus one, whatever the outcome, so level 2
		// gives 3.
		callback(session, new LevelProxy(levelProxy.Index + 1));
	}
}
