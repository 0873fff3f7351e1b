/*
 * View type for the finished postcard, with all of its behaviour taken from the base view.
 */
namespace VelviNia.PuzzleGame.PlayablePostcard.Views
{
	public class PlayablePostcardResultView : UIView
	{
	}
}
