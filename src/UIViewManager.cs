/*
 * Keeps an ordered list of views in which the last open one is the top. ShowView appends a view
 * over the others. FadeAndSwitchView starts a fiber that waits three frames, closes every open
 * view, replaces the list with the new view, clears the fading flag, and after three more frames
 * marks the view as appeared. The constructor publishes the manager as the static Instance, so the
 * most recently built manager is the one used.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fibers;
using UnityEngine;

public class UIViewManager
{
	private const int FadeFrames = 3;

	private readonly List<UIView> views = new List<UIView>();
	private readonly Fiber fadeFiber = new Fiber();
	private bool isFading;

	public UIViewManager(UIView screen)
	{
		Instance = this;
		screen.ViewAppeared = true;
		views.Add(screen);
	}

	public static UIViewManager Instance { get; private set; }

	public UIView TopView
	{
		// Last throws when no view is open.
		get { return views.Last(view => !view.IsClosed); }
	}

	public void FadeAndSwitchView<T>() where T : UIView, new()
	{
		isFading = true;
		fadeFiber.Start(FadeAndSwitch(new T()));
	}

	public IEnumerator WaitForFadeAndSwitch()
	{
		while (isFading)
			yield return null;
	}

	public T FindView<T>() where T : UIView
	{
		return views.OfType<T>().LastOrDefault(view => !view.IsClosed);
	}

	public T ShowView<T>() where T : UIView, new()
	{
		var view = new T();
		view.ViewAppeared = true;
		views.Add(view);
		return view;
	}

	private IEnumerator FadeAndSwitch(UIView view)
	{
		for (var frame = 0; frame < FadeFrames; frame++)
			yield return null;

		foreach (var openView in views.Where(openView => !openView.IsClosed))
			openView.Close();
		views.Clear();
		views.Add(view);
		isFading = false;
		Debug.Log("Switched to " + view.GetType().Name);

		for (var frame = 0; frame < FadeFrames; frame++)
			yield return null;
		view.ViewAppeared = true;
	}
}
