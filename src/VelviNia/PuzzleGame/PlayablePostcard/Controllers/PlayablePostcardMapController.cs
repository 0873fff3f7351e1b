/*
 * Runs the playable postcard map. On entry from the main map it first deals with the photo booth:
 * it shows a finished postcard, or lets a new one be created and then auto-starts the next level.
 * Otherwise it opens the map and places the avatars. Only the dot after the farthest completed
 * level starts a level. Each level runs start view, play and outcome: completion records progress
 * and reopens the booth, failure spends a life, then the map is rebuilt or, once the postcard is
 * complete, the player returns to the main map.
 */
using System.Collections;
using Fibers;
using VelviNia.PuzzleGame.PlayablePostcard.Model;
using VelviNia.PuzzleGame.PlayablePostcard.Module.Controllers;
using VelviNia.PuzzleGame.PlayablePostcard.Views;
using UnityEngine;

namespace VelviNia.PuzzleGame.PlayablePostcard.Controllers
{
	public class PlayablePostcardMapController
	{
		private readonly PlayablePostcardLevelDatabase levelDatabase;
		private readonly PlayablePostcardControllerFactory controllerFactory;
		private readonly IPlayablePostcardFlowProvider flowProvider;
		private readonly IPlayablePostcardProvider provider;
		private readonly PlayablePostcardProgress model;

		/// <summary>
		/// Runs the entry sequence started from the main map.
		/// </summary>
		private readonly Fiber initializeMapFiber = new Fiber();
		/// <summary>
		/// Runs level flows started by dot clicks. An auto-started flow instead runs nested inside
		/// `initializeMapFiber`.
		/// </summary>
		private readonly Fiber flowFiber = new Fiber();

		public PlayablePostcardMapController(PlayablePostcardProgress model, PlayablePostcardLevelDatabase levelDatabase, PlayablePostcardControllerFactory controllerFactory, IPlayablePostcardFlowProvider flowProvider, IPlayablePostcardProvider provider)
		{
			this.model = model;
			this.levelDatabase = levelDatabase;
			this.controllerFactory = controllerFactory;
			this.flowProvider = flowProvider;
			this.provider = provider;
		}

		public void StartFromMainMap()
		{
			initializeMapFiber.Start(InitializeMapView());
		}

		private IEnumerator InitializeMapView()
		{
			var shouldAnimateAvatar = false;
			if (model.HasCompletedPostcard())
			{
				var photoBoothController = controllerFactory.CreatePhotoBoothController(model);
				yield return photoBoothController.ShowResultPostcard();
				yield break;
			}

			if (model.ShouldCreatePostcard())
			{
				var photoBoothController = controllerFactory.CreatePhotoBoothController(model);
				yield return photoBoothController.ShowBooth(string.Empty);
				// After a postcard is created, the avatar is animated to the next level and that
				// level starts on its own.
				shouldAnimateAvatar = true;

				// Creating the postcard in the booth can already finish it, which ends the flow
				// here.
				if (model.HasCompletedPostcard())
					yield break;
			}

			yield return SetUpMapView(shouldAnimateAvatar);
		}

		private IEnumerator SetUpMapView(bool shouldAnimateAvatar)
		{
			UIViewManager.Instance.FadeAndSwitchView<PlayablePostcardMapView>();
			// The view is looked up only after the fade and switch finish, so `FindView` returns
			// the new view.
			yield return UIViewManager.Instance.WaitForFadeAndSwitch();

			var mapView = UIViewManager.Instance.FindView<PlayablePostcardMapView>();

			mapView.OnScrollPanelClicked += HandleScrollPanelClicked;
			mapView.Initialize(model.GetFarthestCompletedLevelIndex());

			var mapButtonView = (PlayablePostcardMapButtonView) mapView.ButtonView;
			mapButtonView.OnExitButtonClicked += flowProvider.FadeAndSwitchToMainMap;

			// Avatar placement waits until the view has appeared.
			while(!mapView.ViewAppeared)
				yield return null;

			yield return PositionAvatar(mapView.mapAvatarController, shouldAnimateAvatar);
		}

		private IEnumerator PositionAvatar(MapAvatarController mapAvatarController, bool shouldAnimateAvatar)
		{
			if (shouldAnimateAvatar)
			{
				// For example, farthest completed 4 moves the avatar from level 4 to 5 and then
				// starts level 5.
				var levelProxyFrom = levelDatabase.GetLevel(model.GetFarthestCompletedLevelIndex());
				var levelProxyTo = levelDatabase.GetLevel(model.GetFarthestCompletedLevelIndex() + 1);

				yield return mapAvatarController.MoveAvatar(levelProxyFrom, levelProxyTo, mapAvatarController.playerAvatar);

				yield return StartLevelFlow(levelProxyTo);
			}
			else
			{
				mapAvatarController.UpdateAllAvatars();
			}
		}

		private void HandleScrollPanelClicked(MapDotBase mapDot)
		{
			var levelId = mapDot.LevelId;

			// Only the next unplayed level responds. With farthest completed 2, clicking dot 3
			// starts a level and every other dot is ignored.
			if(levelId == model.GetFarthestCompletedLevelIndex() + 1)
				HandleValidLevelClicked(levelId);
		}

		private void HandleValidLevelClicked(int levelId)
		{
			var levelProxy = levelDatabase.GetLevel(levelId);

			// With no lives left the click does nothing.
			if (!provider.IsOutOfLives())
				flowFiber.Start(StartLevelFlow(levelProxy));
		}

		private IEnumerator StartLevelFlow(LevelProxy levelProxy)
		{
			var data = new EnumeratorResult<ResultViewData>();
			yield return flowProvider.WaitForLevelStartView(levelProxy, data);

			// If the player declines, the coroutine ends and the current map stays as it is.
			if (data.value.WantToPlay)
			{
				var levelResult = new EnumeratorResult<PlayablePostcardLevelResult>();
				var levelSessionId = new EnumeratorResult<string>();
				yield return flowProvider.WaitForLevelPlayed(levelProxy, data.value.StartBoosterInfo, levelResult, levelSessionId);

				var shouldAnimateAvatar = false;

				if (levelResult.value == PlayablePostcardLevelResult.Completed)
				{
					model.CompletedLevel();
					var photoBoothController = controllerFactory.CreatePhotoBoothController(model);
					yield return photoBoothController.ShowBooth(levelSessionId.value);
					shouldAnimateAvatar = true;
				}
				else if (levelResult.value == PlayablePostcardLevelResult.Failed)
				{
					// An Exit result neither spends a life nor records progress, and the map is
					// then rebuilt without animation.
					provider.UseLife();
				}

				// Completing a level may finish the postcard, in which case the player goes to the
				// main map instead of the postcard map.
				if (model.HasCompletedPostcard())
				{
					flowProvider.FadeAndSwitchToMainMap();
					yield break;
				}

				yield return SetUpMapView(shouldAnimateAvatar);
			}
		}
	}
}
