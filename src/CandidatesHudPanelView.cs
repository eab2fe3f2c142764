/*
 * Shows the avatar of whichever candidate is current. On each change, each avatar is active only
 * when its candidate is the new value.
 */
using Common.Signal;
using Game;
using UnityEngine;

public class CandidatesHudPanelView : CandidatesHudPanelViewViewBase
{
	[SerializeField]
	private GameObject candidate1Avatar;

	[SerializeField]
	private GameObject candidate2Avatar;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(candidate1Avatar);
		Assertion.AssertNotNull(candidate2Avatar);
	}

	public override void CurrentCandidateChanged(CandidateViewModel value)
	{
		// A null value is ignored entirely, so both the avatars and the base class keep their
		// previous state.
		if (value == null) { return; }
		
		base.CurrentCandidateChanged(value);
		candidate1Avatar.SetActive(CandidatesManager.Candidate1 == value);
		candidate2Avatar.SetActive(CandidatesManager.Candidate2 == value);
	}
}
