/*
 * View type for the photo booth, with all of its behaviour taken from the base view.
 */
namespace VelviNia.PuzzleGame.PlayablePostcard.Views
{
	public class PlayablePostcardPhotoBoothView : UIView
	{
	}
}
