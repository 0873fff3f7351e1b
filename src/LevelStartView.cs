/*
 * Play stores the chosen boosters and sets wantToPlay before closing the view, while a plain Close
 * leaves wantToPlay false.
 */
using System.Collections.Generic;

public class LevelStartView : UIView
{
	public bool wantToPlay;
	public List<LevelFlowBase.SelectedBooster> selectedBoosters;

	public void Play(List<LevelFlowBase.SelectedBooster> boosters)
	{
		wantToPlay = true;
		selectedBoosters = boosters;
		Close();
	}
}
