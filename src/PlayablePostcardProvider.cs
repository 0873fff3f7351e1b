/*
 * Counts lives down from a starting value, and reports out of lives only at exactly zero.
 */
using UnityEngine;
using VelviNia.PuzzleGame.PlayablePostcard;

public class PlayablePostcardProvider : IPlayablePostcardProvider
{
	private int lives;

	public PlayablePostcardProvider(int lives)
	{
		this.lives = lives;
	}

	public bool IsOutOfLives()
	{
		return lives == 0;
	}

	public void UseLife()
	{
		lives--;
		Debug.Log("Lives left: " + lives);
	}
}
