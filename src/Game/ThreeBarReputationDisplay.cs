/*
 * The last counts shown are kept so that UpdateDisplayByRate can tween from them. Each tween frame
 * goes back through UpdateDisplay, which updates those counts as it goes.
 */
using UnityEngine;

namespace Game
{
	// Both candidates' voters and the undecided, shown on its bars at once or moving there over a second.
	public class ThreeBarReputationDisplay : MonoBehaviour
	{
		private const float RATE_DURATION = 1.0f;

		[SerializeField]
		private PercentageBarReputationDisplay bars;

		private int candidate1Shown;
		private int candidate2Shown;

		private void Awake()
		{
			Assertion.AssertNotNull(bars);
		}

		public void UpdateDisplay(int candidate1Voters, int candidate2Voters, int totalVoters)
		{
			candidate1Shown = candidate1Voters;
			candidate2Shown = candidate2Voters;
			bars.UpdateDisplay(candidate1Voters, candidate2Voters, totalVoters);
		}

		public void UpdateDisplay(DistrictViewModel district)
		{
			// The first two reputation entries are taken as candidate 1 and candidate 2, and the
			// district's population as the total.
			UpdateDisplay(district.ReputationCollection[0].Value, district.ReputationCollection[1].Value, district.Population);
		}

		public void UpdateDisplayByRate(int candidate1Voters, int candidate2Voters, int totalVoters)
		{
			// Copied into locals so the tween starts from the counts shown when it began, not from
			// the values each frame writes back. Going from 100 to 300, the halfway frame shows
			// 200.
			int candidate1From = candidate1Shown;
			int candidate2From = candidate2Shown;
			LeanTween.value(gameObject, rate => {
				// The total is passed unchanged to every frame; only the two candidates' counts
				// move.
				UpdateDisplay((int)Mathf.Lerp(candidate1From, candidate1Voters, rate), (int)Mathf.Lerp(candidate2From, candidate2Voters, rate), totalVoters);
			}, 0, 1, RATE_DURATION);
		}
	}
}
