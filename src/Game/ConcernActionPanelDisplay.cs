using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A concern's icon, value and bar, as a rally's result shows it.
	public class ConcernActionPanelDisplay : MonoBehaviour
	{
		[SerializeField]
		private ConcernIconDisplay iconDisplay;

		[SerializeField]
		private Text valueLabel;

		[SerializeField]
		private Slider bar;

		public void UpdateConcernIcon(string concernName)
		{
			iconDisplay.UpdateDisplay(concernName);
		}

		public void UpdateConcernValue(int value)
		{
			valueLabel.text = value.ToString();
		}

		public void UpdateBar(float ratio)
		{
			bar.value = ratio;
		}
	}
}
