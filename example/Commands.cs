/*
 * Turns one typed line into a button press on the top open view, then advances every running fiber
 * a fixed number of frames so the coroutines that press started can run before the next line is
 * read.
 */
using System;
using System.Linq;
using Fibers;
using VelviNia.PuzzleGame.PlayablePostcard.Views;

public static class Commands
{
	private const int FramesPerCommand = 30;

	public static void Run(UIViewManager uiViewManager, string line)
	{
		// A blank or all-space line yields no words and returns before any fiber is stepped.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;

		if (!Press(uiViewManager.TopView, words))
			Console.WriteLine("'" + line.Trim() + "' does nothing on " + uiViewManager.TopView.GetType().Name);

		for (var frame = 0; frame < FramesPerCommand; frame++)
			Fiber.StepAll();
	}

	/// <summary>
	/// Matches the first word against the top view's type, and returns false for an unknown word or
	/// the wrong view, such as close on the main map. For tap 3 on the postcard map, the number
	/// parses and a map dot with level id 3 is clicked, but tap x falls through.
	/// </summary>
	private static bool Press(UIView view, string[] words)
	{
		switch (words[0])
		{
			case "postcard" when view is MainMapView:
				MainMapView.OnPostcardButtonClicked();
				return true;
			case "tap" when view is PlayablePostcardMapView mapView && words.Length == 2 && int.TryParse(words[1], out var levelId):
				mapView.ClickScrollPanel(new MapDotBase(levelId));
				return true;
			case "exit" when view is PlayablePostcardMapView mapView:
				((PlayablePostcardMapButtonView) mapView.ButtonView).ClickExitButton();
				return true;
			case "play" when view is LevelStartView startView:
				startView.Play(words.Skip(1).Select(name => new LevelFlowBase.SelectedBooster(name)).ToList());
				return true;
			case "close" when view is LevelStartView || view is PlayablePostcardPhotoBoothView || view is PlayablePostcardResultView:
				view.Close();
				return true;
			case "move" when view is LevelView levelView:
				levelView.Move();
				return true;
			case "complete" when view is LevelView levelView:
				levelView.End(LevelSessionState.Completed);
				return true;
			case "fail" when view is LevelView levelView:
				levelView.End(LevelSessionState.Failed);
				return true;
			case "quit" when view is LevelView levelView:
				levelView.End(LevelSessionState.Abandoned);
				return true;
		}
		return false;
	}
}
