using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// One of the opponent's staff members in the enemy actions window: who did what, and where.
	public class ActionEntryDisplay : MonoBehaviour, IRecyclable
	{
		[SerializeField]
		private Text label;

		public void UpdateDisplay(ActionEntryViewModel entry)
		{
			DistrictViewModel district = entry.DistrictId.GetDistrictViewModel();
			StaffViewModel staff = district.ParentDistrictsManager.ParentModelCenter.CandidatesManager.Candidate2.FindStaffWithId(entry.StaffId);
			label.text = string.Format(LocalizationCenter.GetTranslation("ActionEntryText"), staff.Name, entry.ActionName, district.LocalizedName);
		}

		public void Recycle()
		{
			gameObject.SetActive(false);
		}
	}
}
