/*
 * Postcard map view. Initialize places a new avatar controller one level past the farthest
 * completed level, so -1 gives level 0. A tapped map dot is passed on through an event to any
 * subscriber.
 */
using System;
using UnityEngine;

namespace VelviNia.PuzzleGame.PlayablePostcard.Views
{
	public class PlayablePostcardMapView : UIView
	{
		public MapAvatarController mapAvatarController;

		public event Action<MapDotBase> OnScrollPanelClicked;

		public UIView ButtonView { get; } = new PlayablePostcardMapButtonView();

		public void Initialize(int farthestCompletedLevelIndex)
		{
			var nextLevelIndex = farthestCompletedLevelIndex + 1;
			mapAvatarController = new MapAvatarController(nextLevelIndex);
			Debug.Log("Postcard map: next level " + nextLevelIndex);
		}

		public void ClickScrollPanel(MapDotBase mapDot)
		{
			OnScrollPanelClicked?.Invoke(mapDot);
		}
	}
}
