/*
 * Handles the staff selection commands for one staff token. If the token's staff is the currently
 * selected staff, the token is selected; otherwise it is unselected. The two handlers differ only
 * in the flag passed to Select.
 */
using Game;
using UnityEngine;

public class StaffSelectorView : StaffSelectorViewViewBase
{

    [SerializeField]
    private StaffTokenView owner;

    public override void Awake()
    {
        base.Awake();

        Assertion.AssertNotNull(owner);
    }

    public override void SelectStaffExecuted()
    {
        if (owner.Staff == StaffSelectionManager.SelectedStaff)
        {
            // Passes false here; the silent handler below passes true in the same case.
            owner.Select(false);
        }
        else
        {
            owner.Unselect();
        }
    }

    public override void SelectStaffSilentlyExecuted()
    {
        if (owner.Staff == StaffSelectionManager.SelectedStaff)
        {
            owner.Select(true);
        }
        else
        {
            owner.Unselect();
        }
    }
}
