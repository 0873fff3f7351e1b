/// <summary>
/// Wraps a level's index, and the level database creates one for each index from zero.
/// </summary>
public class LevelProxy
{
	public LevelProxy(int index)
	{
		Index = index;
	}

	public int Index { get; }
}
