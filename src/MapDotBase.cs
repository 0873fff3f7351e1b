public class MapDotBase
{
	/// <summary>
	/// Any integer is accepted, and nothing checks it against the level count.
	/// </summary>
	public MapDotBase(int levelId)
	{
		LevelId = levelId;
	}

	public int LevelId { get; }
}
