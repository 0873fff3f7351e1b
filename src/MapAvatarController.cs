/*
 * Tracks the level the player avatar stands on. MoveAvatar waits three frames before it stores the
 * new index, so a walk updates the avatar only when it runs to its end inside a fiber.
 */
using System.Collections;
using UnityEngine;

public class MapAvatarController
{
	private const int WalkFrames = 3;

	public readonly string playerAvatar = "Player";

	private int avatarLevelIndex;

	public MapAvatarController(int avatarLevelIndex)
	{
		this.avatarLevelIndex = avatarLevelIndex;
	}

	public IEnumerator MoveAvatar(LevelProxy from, LevelProxy to, string avatar)
	{
		Debug.Log(avatar + " walks from level " + from.Index + " to level " + to.Index);
		for (var frame = 0; frame < WalkFrames; frame++)
			yield return null;
		avatarLevelIndex = to.Index;
	}

	public void UpdateAllAvatars()
	{
		Debug.Log(playerAvatar + " at level " + avatarLevelIndex);
	}
}
