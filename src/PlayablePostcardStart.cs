/*
 * Wires the game together: a view manager over the main map, a five-level database, progress over
 * that database, and a map controller whose start method becomes the main map's postcard callback.
 * The view manager is built first because its constructor sets the static instance that the flows
 * use.
 */
using VelviNia.PuzzleGame.PlayablePostcard.Controllers;
using VelviNia.PuzzleGame.PlayablePostcard.Model;
using VelviNia.PuzzleGame.PlayablePostcard.Module.Controllers;

public class PlayablePostcardStart
{
	private const int LevelCount = 5;
	private const int Lives = 5;

	public PlayablePostcardStart()
	{
		UIViewManager = new UIViewManager(new MainMapView());
		var levelDatabase = new PlayablePostcardLevelDatabase(LevelCount);
		Progress = new PlayablePostcardProgress(levelDatabase);
		var mapController = new PlayablePostcardMapController(Progress, levelDatabase, new PlayablePostcardControllerFactory(), new PlayablePostcardFlowProvider(UIViewManager), new PlayablePostcardProvider(Lives));
		MainMapView.OnPostcardButtonClicked = mapController.StartFromMainMap;
	}

	public UIViewManager UIViewManager { get; }

	public PlayablePostcardProgress Progress { get; }
}
