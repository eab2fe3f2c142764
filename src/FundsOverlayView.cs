using Common;
using Game;
using UnityEngine;
using UnityEngine.UI;

// Over a district while the funds overlay is open: what the current candidate would raise there.
public class FundsOverlayView : FundsOverlayViewViewBase
{
	[SerializeField]
	private Text label;

	private CandidateViewModel CurrentCandidate
	{
		get { return District.ParentDistrictsManager.ParentModelCenter.CandidatesManager.CurrentCandidate; }
	}

	public void Show()
	{
		label.text = string.Format("{0}: {1}", District.LocalizedName, TextUtils.AsCommaSeparated(RaiseFundsController.ComputeExpectedFunds(District, CurrentCandidate)));
		gameObject.Activate();
	}

	public void Hide()
	{
		gameObject.Deactivate();
	}

	public void Recycle()
	{
		Destroy(gameObject);
	}
}
