/*
 * Creates a photo booth controller over the progress model it is given.
 */
using VelviNia.PuzzleGame.PlayablePostcard.Model;

namespace VelviNia.PuzzleGame.PlayablePostcard.Module.Controllers
{
	public class PlayablePostcardControllerFactory
	{
		public PlayablePostcardPhotoBoothController CreatePhotoBoothController(PlayablePostcardProgress model)
		{
			return new PlayablePostcardPhotoBoothController(model);
		}
	}
}
