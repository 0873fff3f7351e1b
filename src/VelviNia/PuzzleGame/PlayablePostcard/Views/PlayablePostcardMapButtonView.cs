/*
 * Exit button view; a click raises its event and does nothing when there is no subscriber.
 */
using System;

namespace VelviNia.PuzzleGame.PlayablePostcard.Views
{
	public class PlayablePostcardMapButtonView : UIView
	{
		public event Action OnExitButtonClicked;

		public void ClickExitButton()
		{
			OnExitButtonClicked?.Invoke();
		}
	}
}
