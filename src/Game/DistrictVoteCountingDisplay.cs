/*
 * Holds three shown counts, for the first candidate, the second candidate and the undecided
 * voters, and redraws all three labels on every change. UpdateDisplay resets them to 0, 0 and the
 * full population. AnimateVotes then tweens each count from its shown value to its target over a
 * second, and counts running tweens so IsAnimating stays true until all three finish.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// The district being counted: its name, each candidate's votes and the undecided voters, counted up over a second.
	public class DistrictVoteCountingDisplay : MonoBehaviour
	{
		private const float DURATION = 1.0f;

		[SerializeField]
		private GameObject root;
		[SerializeField]
		private Text districtLabel;
		[SerializeField]
		private Text candidate1Label;
		[SerializeField]
		private Text candidate2Label;
		[SerializeField]
		private Text undecidedLabel;

		private int[] shown = new int[3];
		private int tweens;

		public bool IsAnimating
		{
			get { return tweens > 0; }
		}

		public void UpdateDisplay(DistrictViewModel district)
		{
			districtLabel.text = district.LocalizedName;
			shown = new[] { 0, 0, district.Population };
			Show();
		}

		public void Show(Vector3 position)
		{
			root.transform.position = position;
			root.SetActive(true);
		}

		public void Hide()
		{
			root.SetActive(false);
		}

		public void AnimateVotes(int candidate1Votes, int candidate2Votes, int population)
		{
			// The undecided target is whatever is left of the population: 1000 voters with 400 and
			// 350 for the candidates gives 250.
			AnimateVotes(candidate1Votes, candidate2Votes, population - candidate1Votes - candidate2Votes, population);
		}

		public void AnimateVotes(int candidate1Votes, int candidate2Votes, int undecided, int population)
		{
			int[] targets = { candidate1Votes, candidate2Votes, undecided };
			for (int i = 0; i < targets.Length; ++i)
			{
				int index = i;
				++tweens;
				LeanTween.value(gameObject, value => {
					shown[index] = (int)value;
					Show();
				}, shown[index], targets[index], DURATION).setOnComplete(() => {
					shown[index] = targets[index];
					Show();
					--tweens;
				});
			}
		}

		private void Show()
		{
			candidate1Label.text = TextUtils.AsCommaSeparated(shown[0]);
			candidate2Label.text = TextUtils.AsCommaSeparated(shown[1]);
			undecidedLabel.text = TextUtils.AsCommaSeparated(shown[2]);
		}
	}
}
