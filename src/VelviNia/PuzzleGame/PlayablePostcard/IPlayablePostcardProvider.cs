/*
 * Lives interface: ask whether none are left, or spend one.
 */
namespace VelviNia.PuzzleGame.PlayablePostcard
{
	public interface IPlayablePostcardProvider
	{
		bool IsOutOfLives();

		void UseLife();
	}
}
