using UnityEngine;
using UnityEngine.UI;

// A candidate's scandals in a district: those that came to light, and a mark while some are still hidden.
public class ScandalTokenView : ScandalTokenViewViewBase
{
	[SerializeField]
	private Text label;

	public override void DisplayCountChanged(int value)
	{
		UpdateLabel();
	}

	public override void UncheckedCountChanged(int value)
	{
		UpdateLabel();
	}

	private void UpdateLabel()
	{
		label.text = string.Format("{0} scandals: {1}{2}", Scandal.CandidateId, Scandal.DisplayCount, Scandal.UncheckedCount > 0 ? " +?" : "");
	}
}
