/*
 * Shows one district's name and population in a text label when Show is called, and hides or
 * destroys its game object on request. Recycle destroys the object rather than reusing it.
 */
using Common;
using Game;
using UnityEngine;
using UnityEngine.UI;

// Over a district while the population overlay is open: its voters.
public class PopulationOverlayView : PopulationOverlayViewViewBase
{
	[SerializeField]
	private Text label;

	private CandidateViewModel CurrentCandidate
	{
		get { return District.ParentDistrictsManager.ParentModelCenter.CandidatesManager.CurrentCandidate; }
	}

	public void Show()
	{
		label.text = string.Format("{0}: {1}", District.LocalizedName, TextUtils.AsCommaSeparated(District.Population));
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
