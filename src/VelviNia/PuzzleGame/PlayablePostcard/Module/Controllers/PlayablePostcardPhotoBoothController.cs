/*
 * Two coroutines that each show a view over the current one and wait for it to close. ShowBooth
 * records the photo for the farthest completed level before it yields, so progress changes before
 * the booth is dismissed. ShowResultPostcard only shows its view and waits.
 */
using System.Collections;
using UnityEngine;
using VelviNia.PuzzleGame.PlayablePostcard.Model;
using VelviNia.PuzzleGame.PlayablePostcard.Views;

namespace VelviNia.PuzzleGame.PlayablePostcard.Module.Controllers
{
	public class PlayablePostcardPhotoBoothController
	{
		private readonly PlayablePostcardProgress model;

		public PlayablePostcardPhotoBoothController(PlayablePostcardProgress model)
		{
			this.model = model;
		}

		public IEnumerator ShowBooth(string levelSessionId)
		{
			var boothView = UIViewManager.Instance.ShowView<PlayablePostcardPhotoBoothView>();
			var levelIndex = model.GetFarthestCompletedLevelIndex();
			model.AddPhoto(levelIndex);
			Debug.Log("Photo booth: photo of level " + levelIndex + " taken, session " + levelSessionId);
			yield return boothView.WaitForClose();
		}

		public IEnumerator ShowResultPostcard()
		{
			var postcardView = UIViewManager.Instance.ShowView<PlayablePostcardResultView>();
			Debug.Log("Finished postcard: a photo of each level");
			yield return postcardView.WaitForClose();
		}
	}
}
