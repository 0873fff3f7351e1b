/// <summary>
/// Plain holder for whether the player wants to play and for untyped booster info.
/// </summary>
public class ResultViewData
{
	public bool WantToPlay { get; set; }

	public object StartBoosterInfo { get; set; }
}
