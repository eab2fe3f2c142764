using Common.Signal;
using Game;
using UnityEngine;

// A district clicked on the map is where the selected staff member goes: a move while it has one, else a hop when it can hop.
public class MoveView : MoveViewBase
{
	[SerializeField]
	private StaffSelectionManagerViewBase staffSelection;

	[SerializeField]
	private HopView hopView;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(staffSelection);
		Assertion.AssertNotNull(hopView);
		GameSignals.MOVE_SELECTED_STAFF_TO_DISTRICT.AddListener(MoveSelectedStaff);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.MOVE_SELECTED_STAFF_TO_DISTRICT.RemoveListener(MoveSelectedStaff);
	}

	private void MoveSelectedStaff(ISignalParameters parameters)
	{
		StaffViewModel staff = staffSelection.StaffSelectionManager.SelectedStaff;
		if (staff == null)
		{
			return;
		}
		DistrictViewModel district = CoreUtils.GetDistrictViewModel((string)parameters.GetParameter("DistrictId"));
		if (staff.CanMove())
		{
			ExecuteClear();
			ExecuteSetStaff(staff);
			ExecuteSetDistrict(district);
			ExecuteDoMove();
		}
		else if (System.Array.IndexOf(StaffActionsManagerController.ResolveActions(staff), "Hop") >= 0)
		{
			hopView.Hop(staff, district);
		}
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
	}
}
