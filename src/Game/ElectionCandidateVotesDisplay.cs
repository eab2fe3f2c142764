/*
 * Shows a label "name: votes / total" with both counts comma-separated. The votes field is set
 * only when a count is drawn, so an animation starts from what is on screen, and
 * UpdateCandidateDisplay redraws the same count under the new name. IsUpdating is true from the
 * start of AnimateVoterCountDisplay until its tween completes.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A candidate's votes counted so far on election night, out of all the voters.
	public class ElectionCandidateVotesDisplay : MonoBehaviour
	{
		private const float DURATION = 1.0f;

		[SerializeField]
		private Text label;

		private string candidateName;
		private int votes;
		private int totalVoters;
		private bool updating;

		public void UpdateCandidateDisplay(CandidateViewModel candidate)
		{
			candidateName = candidate.Name;
			Show(votes);
		}

		public void UpdateVoterCountDisplay(int votes, int totalVoters)
		{
			this.totalVoters = totalVoters;
			Show(votes);
		}

		public void AnimateVoterCountDisplay(int votes, int totalVoters)
		{
			this.totalVoters = totalVoters;
			updating = true;
			LeanTween.value(gameObject, value => Show((int)value), this.votes, votes, DURATION).setOnComplete(() => {
				Show(votes);
				updating = false;
			});
		}

		public bool IsUpdating()
		{
			return updating;
		}

		private void Show(int votes)
		{
			this.votes = votes;
			label.text = string.Format("{0}: {1} / {2}", candidateName, TextUtils.AsCommaSeparated(votes), TextUtils.AsCommaSeparated(totalVoters));
		}
	}
}
