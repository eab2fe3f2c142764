/*
 * Sets the widths of two candidate bars to each candidate's reputation as a share of the district
 * population, scaled to the container's width.
 */
using UnityEngine;

namespace Game
{
	public class ReputationDisplay : MonoBehaviour
	{
		[SerializeField]
		private RectTransform valueContainerRect;

		[SerializeField]
		private RectTransform candidate1Rect;

		[SerializeField]
		private RectTransform candidate2Rect;

		void Awake()
		{
			Assertion.AssertNotNull(valueContainerRect);
			Assertion.AssertNotNull(candidate1Rect);
			Assertion.AssertNotNull(candidate2Rect);
		}

		public void UpdateDisplay(DistrictViewModel district)
		{
			// Entries 0 and 1 are read as candidate 1 and candidate 2.
			int candidate1Value = district.ReputationCollection[0].Value;
			int candidate2Value = district.ReputationCollection[1].Value;
			UpdateDisplay(candidate1Value, candidate2Value, district.Population);
		}

		public void UpdateDisplay(int candidate1Value, int candidate2Value, int districtPopulation)
		{
			// Population must be positive because every value is divided by it.
			Assertion.Assert(districtPopulation > 0);
			
			UpdateWidth(candidate1Rect, candidate1Value, districtPopulation);
			UpdateWidth(candidate2Rect, candidate2Value, districtPopulation);
		}

		private void UpdateWidth(RectTransform rectTransform, int value, int max)
		{
			// For example, a value of 250 with a max of 1,000 in a 400-wide container gives a bar
			// width of 100.
			float ratio = (float)value / max;
			float width = valueContainerRect.rect.width * ratio;
			rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
		}
	}
}
