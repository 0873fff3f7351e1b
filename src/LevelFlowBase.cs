/// <summary>
/// Holds the booster-selection type, where a booster is identified only by its name.
/// </summary>
public abstract class LevelFlowBase
{
	public class SelectedBooster
	{
		public SelectedBooster(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
