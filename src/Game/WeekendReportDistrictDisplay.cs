using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A district where the candidate's reputation decayed at the weekend, and by how much.
	public class WeekendReportDistrictDisplay : MonoBehaviour
	{
		[SerializeField]
		private Text label;

		public void UpdateDisplay(ReputationDecayViewModel decay)
		{
			label.text = string.Format("{0}: -{1}", decay.District.LocalizedName, decay.DecayAmount);
		}

		public void Show()
		{
			gameObject.Activate();
		}

		public void Hide()
		{
			gameObject.Deactivate();
		}
	}
}
