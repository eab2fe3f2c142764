using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A district's concern on an action panel: its name and value, dimmed unless chosen.
	public class ConcernDisplay : MonoBehaviour
	{
		[SerializeField]
		private ConcernIconDisplay iconDisplay;

		[SerializeField]
		private Text valueLabel;

		private static readonly Color DIMMED = new Color(0.5f, 0.5f, 0.5f, 1);

		public void UpdateDisplay(ConcernViewModel concern, bool isOn)
		{
			iconDisplay.UpdateDisplay(concern.Name);
			valueLabel.text = concern.Value.ToString();
			valueLabel.color = isOn ? Color.white : DIMMED;
		}
	}
}
