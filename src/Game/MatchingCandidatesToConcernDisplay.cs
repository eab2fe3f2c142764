/*
 * Shows which of the two candidates has a given concern in their platform. Each candidate's avatar
 * slot is filled only when FindIssue finds the concern by name, and is otherwise shown empty. The
 * platform value labels are optional and are written only when exactly two are assigned. The
 * candidates manager is reached through the concern's district and model center.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	class MatchingCandidatesToConcernDisplay : MonoBehaviour 
	{
		[SerializeField] private CandidateAvatarDisplay[] candidatesDisplay = null;
		[SerializeField] private Text[] candidatePlatformValues = null;

		void Awake()
		{
			// Slot 0 is always Candidate1 and slot 1 is always Candidate2.
			Assertion.Assert(candidatesDisplay.Length == 2);
		}

		public void UpdateDisplay(ConcernViewModel concern)
		{
			// show the candidate views
			CandidatesManagerViewModel candidatesManager = concern.ParentDistrict.ParentDistrictsManager.ParentModelCenter.CandidatesManager;
			// check candidate 1
			var candidate1Issue = candidatesManager.Candidate1.FindIssue(concern.Name);
			if (candidate1Issue != null)
			{
				candidatesDisplay[0].gameObject.Activate ();
				candidatesDisplay[0].UpdateDisplay(candidatesManager.Candidate1);
			}
			else
			{
				candidatesDisplay[0].ShowAsEmpty();
			}
			// check candidate 2
			var candidate2Issue = candidatesManager.Candidate2.FindIssue(concern.Name);
			if (candidate2Issue != null)
			{
				candidatesDisplay[1].gameObject.Activate ();
				candidatesDisplay[1].UpdateDisplay(candidatesManager.Candidate2);
			}
			else
			{
				candidatesDisplay[1].ShowAsEmpty();
			}

			// if setup to show platform values
			if (candidatePlatformValues.Length == 2)
			{
				UpdateCandidatePlatformDisplay(candidatePlatformValues[0], candidatesManager.Candidate1, concern.Name);
				UpdateCandidatePlatformDisplay(candidatePlatformValues[1], candidatesManager.Candidate2, concern.Name);
			}
		}

		private void UpdateCandidatePlatformDisplay(Text label, CandidateViewModel candidate, string concernName)
		{
			label.text = candidate.GetIssueValue(concernName).ToString();
		}
	}
}
