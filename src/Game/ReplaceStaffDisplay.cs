using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A staff member who may be replaced: name, job and daily salary.
	public class ReplaceStaffDisplay : MonoBehaviour
	{
		[SerializeField]
		private Text label;

		public void UpdateDisplay(StaffViewModel staff)
		{
			label.text = string.Format("{0} ({1}) -{2}", staff.Name, staff.Type, TextUtils.AsCommaSeparated(staff.DailySalary));
		}
	}
}
