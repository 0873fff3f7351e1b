/*
 * Possible outcomes of a single level attempt on the postcard map.
 */
namespace VelviNia.PuzzleGame.PlayablePostcard
{
	public enum PlayablePostcardLevelResult
	{
		Completed,
		Failed,
		Exit
	}
}
