/*
 * Sizes three horizontal bars (candidate 1, undecided and candidate 2) as shares of this object's
 * width, and labels each with a comma-separated count. Undecided voters are whatever remains of
 * the total after both candidates are subtracted.
 */
using UnityEngine;
using UnityEngine.UI;

using Common;


namespace Game
{
	public class PercentageBarReputationDisplay : MonoBehaviour
	{
		[SerializeField]
		private Image candidate1Bar;
		[SerializeField]
		private Text candidate1Label;

		[SerializeField]
		private Image candidate2Bar;
		[SerializeField]
		private Text candidate2Label;
		
		[SerializeField]
		private Image undecidedBar;
		[SerializeField]
		private Text undecidedLabel;

		public void UpdateDisplay(int candidate1Voters, int candidate2Voters, int totalVoters)
		{
			RectTransform rectTransform = (transform as RectTransform);
			float fullWidth = rectTransform.sizeDelta.x;

			var candidate1LayoutElement = candidate1Bar.GetComponent<LayoutElement>();
			// Widths are set through LayoutElement.minWidth, so the parent layout places the bars.
			// For example, 300 of 1,000 voters on a 200-wide rect gives a width of 60.
			candidate1LayoutElement.minWidth = GetPercentageOfVoters(candidate1Voters, totalVoters) * fullWidth;
			candidate1Label.text = candidate1Voters.AsCommaSeparated();

			var undecidedLayoutElement = undecidedBar.GetComponent<LayoutElement>();
			undecidedLayoutElement.minWidth = GetPercentageOfVoters(totalVoters - (candidate1Voters + candidate2Voters), totalVoters) * fullWidth;

			int undecidedVoters = totalVoters - (candidate1Voters + candidate2Voters);
			undecidedLabel.text = undecidedVoters.AsCommaSeparated();

			var candidate2LayoutElement = candidate2Bar.GetComponent<LayoutElement>();
			candidate2LayoutElement.minWidth = GetPercentageOfVoters(candidate2Voters, totalVoters) * fullWidth;
			candidate2Label.text = candidate2Voters.AsCommaSeparated();
		}

		private float GetPercentageOfVoters(int voters, int totalVoters)
		{
			// The division is done in floats, so a totalVoters of zero yields NaN or infinity
			// rather than an exception.
			return (float)voters / totalVoters;
		}
	}
}
