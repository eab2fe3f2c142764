using Common;
using Game;
using UnityEngine;
using UnityEngine.UI;

// Over a district while the concerns overlay is open: how many of the current candidate's platform issues the district cares for.
public class ConcernsOverlayView : ConcernsOverlayViewViewBase
{
	[SerializeField]
	private Text label;

	private CandidateViewModel CurrentCandidate
	{
		get { return District.ParentDistrictsManager.ParentModelCenter.CandidatesManager.CurrentCandidate; }
	}

	public void Show()
	{
		label.text = string.Format("{0}: {1}/2", District.LocalizedName, DistrictViewModel.ResolveIssuesMatch(CurrentCandidate, District));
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
