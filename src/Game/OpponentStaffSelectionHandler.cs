/*
 * Collects the opponent's staff in one district and binds them, in list order, to a fixed set of
 * toggles. The selected staff member is read back by position, by finding the first toggle that is
 * on.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// The opponent's staff members in a district, a toggle each, the first chosen until another is.
	public class OpponentStaffSelectionHandler : MonoBehaviour
	{
		[SerializeField]
		private Toggle[] staffToggles;

		private readonly List<StaffViewModel> opponentStaff = new List<StaffViewModel>();

		public void ChangePerspective(CandidateViewModel candidate, string districtId)
		{
			opponentStaff.Clear();
			foreach (StaffViewModel staff in candidate.Opponent.StaffList)
			{
				if (staff.CurrentDistrict == districtId)
				{
					opponentStaff.Add(staff);
				}
			}
			for (int i = 0; i < staffToggles.Length; ++i)
			{
				// Toggles past the staff count are hidden and blanked. Staff past the toggle count
				// get no toggle.
				staffToggles[i].gameObject.SetActive(i < opponentStaff.Count);
				staffToggles[i].GetComponent<Text>().text = i < opponentStaff.Count ? opponentStaff[i].Name : null;
				// The first toggle is set on even when it is hidden because the district holds no
				// opponent staff.
				staffToggles[i].isOn = i == 0;
			}
		}

		public int OpponentStaffCount
		{
			get { return opponentStaff.Count; }
		}

		public StaffViewModel SelectedStaff
		{
			get
			{
				// With no opponent staff this loop does not run, so the result is null.
				for (int i = 0; i < opponentStaff.Count; ++i)
				{
					if (staffToggles[i].isOn)
					{
						return opponentStaff[i];
					}
				}
				return null;
			}
		}
	}
}
