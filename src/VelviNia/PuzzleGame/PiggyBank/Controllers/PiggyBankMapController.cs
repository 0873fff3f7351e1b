using System.Collections;
using Fibers;
using NinjaUI;
using Shared.PiggyBank.Module.Interfaces;
using VelviNia.PuzzleGame.MainLevels;
using VelviNia.PuzzleGame.PiggyBank.Interfaces;
using VelviNia.PuzzleGame.PiggyBank.UI;
using UnityEngine;

namespace VelviNia.PuzzleGame.PiggyBank.Controllers
{
	public class PiggyBankMapController
	{
		private readonly IMainProgression mainProgressionManager;

		private readonly IMapProvider mapProvider;

		private readonly IPiggyBankProgression progression;
		private GameObject levelDotIndicator;
		private GameObject levelDotIndicatorPrefab;

		public PiggyBankMapController(IPiggyBankProgression progression, IMapProvider mapProvider, IMainProgression mainProgressionManager)
		{
			levelDotIndicatorPrefab = mapProvider.GetLevelDotIndicatorPrefab();
			this.mainProgressionManager = mainProgressionManager;
			this.progression = progression;
			this.mapProvider = mapProvider;
		}

		public IEnumerator PanCameraAndDropLevelDotIndicator()
		{
			// Registered first so input is re-enabled on every exit path, including the early
			// breaks and an aborted fiber.
			yield return new Fiber.OnExit(() => UICamera.EnableInput());

			// For players who don't meet the dot-sequence requirements, we want to ignore any unlock attempts
			if(mainProgressionManager.GetFarthestUnlockedLevelIndex() > mainProgressionManager.MaxAvailableLevel)
				yield break;

			MapViewBase mapView = mapProvider.FindMapView();

			var nextFreeOpenLevelHumanNumber = progression.GetNextFreeOpenLevelHumanNumber();
			// Human numbers and dot indices differ, so the human number from the piggy bank is
			// converted before it is compared with MaxAvailableLevel.
			var nextFreeOpenLevelIndex = mapProvider.GetDotIndexFromHumanNumber(nextFreeOpenLevelHumanNumber);		

			// If the next free open level index is above the max level allowed for the piggy bank, don't try to unlock it
			if(nextFreeOpenLevelIndex > mainProgressionManager.MaxAvailableLevel)
			{
				// Hides an indicator left from an earlier drop when the next level is beyond the
				// allowed range.
				if (levelDotIndicator != null)
				{
					levelDotIndicator.SetActive(false);
				}
				yield break;
			}

			// Prevent the player from interacting while we show the animation
			UICamera.DisableInput();

			// Give the refill animation a moment to resolve
			yield return FiberHelper.Wait(0.5f);

			// Pan the camera to the level dot indicator placeholder
			yield return mapView.FocusOnLevel(nextFreeOpenLevelIndex, 3f, mapProvider.CameraFocusCurve());

			// Create the level dot indicator
			GameObject spawnedObject = SpawnLevelDotIndicator();
			if(spawnedObject == null)
				yield break;
			
			// Kept hidden until DropGameObject lifts it out of view and re-activates it.
			spawnedObject.SetActive(false);

			// Hold onto the farthest unlocked level before returning to it. After the animation completes we want to proceed from that
			// level (in case the player is at a higher level, the level selected when they left the game)
			var currentLevelIndex = mainProgressionManager.GetFarthestUnlockedLevelIndex();

			// currentLevelIndex is read before the drop so the camera returns to the farthest
			// unlocked level, not to the dot just shown.
			yield return DropGameObject(spawnedObject);

			yield return FiberHelper.Wait(1f);

			// Pan the camera back to the last unlocked level level
			yield return mapView.FocusOnLevel(currentLevelIndex, 2f, mapProvider.CameraFocusCurve());
		}

		/// <summary>
		/// Returns null when the next level is beyond MaxAvailableLevel, and throws when the map
		/// view or the dot position cannot be found.
		/// </summary>
		public GameObject SpawnLevelDotIndicator()
		{
			var nextFreeOpenLevelHumanNumber = progression.GetNextFreeOpenLevelHumanNumber();
			var nextFreeOpenLevelIndex = mapProvider.GetDotIndexFromHumanNumber(nextFreeOpenLevelHumanNumber);		

			// If the next free open level index is above the max level allowed for the piggy bank, don't try to unlock it
			if(nextFreeOpenLevelIndex > mainProgressionManager.MaxAvailableLevel)
				return null;

			MapViewBase mapView = mapProvider.FindMapView();
			
			if(mapView == null)
				throw new System.Exception("Failed to get MapView");

			// Use the exisitng level dot indicator reference if it exists
			if (PiggyBankLevelDotIndicator.current != null)
			{
				levelDotIndicator = PiggyBankLevelDotIndicator.current.gameObject;
			}
			// Create a new level dot indicator if needed
			if (levelDotIndicator == null)
			{
				levelDotIndicator = Object.Instantiate(levelDotIndicatorPrefab);
			}


			// Parent the scroll panel to the level dot indicator so it will move the map to the unlock point (note skipping
			// the scroll root as it will be parented to the scroller, which is undesired since the local position
			// will be random)
			levelDotIndicator.transform.parent = mapView.ScrollPanel.ScrollRoot.transform;

			// Update the layer to ensure it is visible to the camera
			levelDotIndicator.SetLayerRecursively(mapView.ScrollPanel.gameObject.layer);

			// Get the unlock position
			Vector3 placementOffset;
			bool hasGottenPos = mapView.mapStreamer.TryGetDotPosition(nextFreeOpenLevelIndex, out placementOffset);
			if(!hasGottenPos)
				throw new System.Exception("Failed to retrieve level dot position!");

			// The dot position is local to ScrollRoot, so it is set as localPosition; the 25-unit
			// back offset places the indicator in front of the dot.
			levelDotIndicator.transform.localPosition = placementOffset + Vector3.back * 25f;

			return levelDotIndicator;
		}
		

		private IEnumerator DropGameObject(GameObject objectToDrop)
		{
			// Offsetting by 500 and then animating down by 500 lands the object exactly on its
			// placed position after the 0.3 s move.
			objectToDrop.transform.localPosition += Vector3.up * 500; // Move the object up so it doesn't show up while it resolves the camera to the original state
			objectToDrop.SetActive(true);

			yield return FiberHelper.RunParallel(
				FiberAnimation.MoveLocalTransform(objectToDrop.transform, objectToDrop.transform.localPosition, objectToDrop.transform.localPosition + Vector3.down * 500f, mapProvider.ItemDropCurve(), 0.3f),
				FiberAnimation.ScaleTransform(objectToDrop.transform, Vector3.one, Vector3.one, mapProvider.ItemDropScaleCurve(), 0.3f)
			);

			mapProvider.PlayDropGameObjectSound();
			
			yield return CameraShaker.ShakeDecreasing(0.3f, 10f, 30f, 0f, false);
		}	
	}
}
