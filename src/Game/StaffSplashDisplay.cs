/*
 * Shows a staff member's name followed by its type in parentheses, or blanks the label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class StaffSplashDisplay : MonoBehaviour
	{
		[SerializeField]
		private Text label;

		public void UpdateDisplay(StaffViewModel staff)
		{
			label.text = string.Format("{0} ({1})", staff.Name, staff.Type);
		}

		public void ShowAsEmpty()
		{
			label.text = null;
		}
	}
}
