/*
 * xUnit tests that drive the whole postcard flow with the same text commands as the console. They
 * check the top view after each batch and search the captured console output. xUnit builds a new
 * class instance for each test, so every test starts with a new five-level game and five lives.
 */
using System;
using System.IO;
using VelviNia.PuzzleGame.PlayablePostcard.Views;
using Xunit;

public class PlayablePostcardMapControllerTests
{
	private readonly PlayablePostcardStart start = new PlayablePostcardStart();
	private readonly StringWriter log = new StringWriter();

	public PlayablePostcardMapControllerTests()
	{
		// Debug.Log writes to the console, so this redirect lets the asserts search every logged
		// line.
		Console.SetOut(log);
	}

	private UIView Run(params string[] lines)
	{
		foreach (var line in lines)
			Commands.Run(start.UIViewManager, line);
		return start.UIViewManager.TopView;
	}

	[Fact]
	public void PostcardButtonOpensMapAtNextLevel()
	{
		Assert.IsType<PlayablePostcardMapView>(Run("postcard"));
		Assert.Contains("Postcard map: next level 0", log.ToString());
	}

	[Fact]
	public void PostcardButtonTakesMissingPhotoFirstThenStartsNextLevel()
	{
		// One completed level and no photo make ShouldCreatePostcard true, so the postcard button
		// opens the booth before any map.
		start.Progress.CompletedLevel();

		Assert.IsType<PlayablePostcardPhotoBoothView>(Run("postcard"));
		Assert.IsType<LevelStartView>(Run("close"));
		Assert.False(start.Progress.ShouldCreatePostcard());
		Assert.Contains("Player walks from level 0 to level 1", log.ToString());
		Assert.Contains("Level start view: level 1", log.ToString());
	}

	[Fact]
	public void FinishedPostcardShowsResultAndNoMap()
	{
		// Five completions and five photos make HasCompletedPostcard true, so only the result view
		// appears.
		for (var level = 0; level < 5; level++)
		{
			start.Progress.CompletedLevel();
			start.Progress.AddPhoto(level);
		}

		Assert.IsType<PlayablePostcardResultView>(Run("postcard"));
		Assert.IsType<MainMapView>(Run("close"));
		Assert.DoesNotContain("Postcard map", log.ToString());
	}

	[Fact]
	public void CompletedLevelTakesPhotoAndStartsNextLevel()
	{
		Assert.IsType<PlayablePostcardPhotoBoothView>(Run("postcard", "tap 0", "play Hammer", "move", "complete"));
		Assert.Equal(0, start.Progress.GetFarthestCompletedLevelIndex());
		Assert.Contains("Photo booth: photo of level 0", log.ToString());

		Assert.IsType<LevelStartView>(Run("close"));
		Assert.Contains("Player walks from level 0 to level 1", log.ToString());
		Assert.Contains("Level start view: level 1", log.ToString());
	}

	[Fact]
	public void FailedLevelOrQuitAfterMoveUsesLife()
	{
		// A fail costs a life, and quitting with zero moves does not, but quitting after one move
		// does. None of these changes the farthest completed level.
		Assert.IsType<PlayablePostcardMapView>(Run("postcard", "tap 0", "play", "fail"));
		Assert.Contains("Lives left: 4", log.ToString());

		Assert.IsType<PlayablePostcardMapView>(Run("tap 0", "play", "quit"));
		Assert.DoesNotContain("Lives left: 3", log.ToString());

		Assert.IsType<PlayablePostcardMapView>(Run("tap 0", "play", "move", "quit"));
		Assert.Contains("Lives left: 3", log.ToString());
		Assert.Equal(-1, start.Progress.GetFarthestCompletedLevelIndex());
	}

	[Fact]
	public void DeclinedStartViewOtherDotOrNoLivesPlaysNoLevel()
	{
		Assert.IsType<PlayablePostcardMapView>(Run("postcard", "tap 0", "close"));
		Assert.IsType<PlayablePostcardMapView>(Run("tap 1"));
		// Five failures spend all five lives, so the last tap leaves the map on top and opens no
		// start view.
		for (var life = 0; life < 5; life++)
			Run("tap 0", "play", "fail");

		Assert.IsType<PlayablePostcardMapView>(Run("tap 0"));
		Assert.Contains("Lives left: 0", log.ToString());
	}

	[Fact]
	public void LastLevelCompletedReturnsToMainMap()
	{
		Run("postcard", "tap 0");
		// Each round plays the level on offer, completes it and closes the booth, and after the
		// fifth level the flow returns to the main map.
		for (var level = 0; level < 5; level++)
			Run("play", "complete", "close");

		Assert.IsType<MainMapView>(start.UIViewManager.TopView);
		Assert.True(start.Progress.HasCompletedPostcard());
	}

	[Fact]
	public void ExitButtonReturnsToMainMap()
	{
		Assert.IsType<MainMapView>(Run("postcard", "exit"));
	}
}
