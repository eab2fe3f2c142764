using Common;
using Game;
using UnityEngine;
using UnityEngine.UI;

// Over a district while the undecided overlay is open: how many of the undecided voters' five factors the current candidate leads in.
public class UndecidedOverlayView : UndecidedOverlayViewViewBase
{
	[SerializeField]
	private Text label;

	private CandidateViewModel CurrentCandidate
	{
		get { return District.ParentDistrictsManager.ParentModelCenter.CandidatesManager.CurrentCandidate; }
	}

	public void Show()
	{
		label.text = string.Format("{0}: {1}/5", District.LocalizedName, CoreUtils.GetDistrictIslandView(District.Identifier).GetUndecidedScore());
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
