/*
 * Unity view that takes the staff member picked in a linked selection manager and runs the command
 * point commands for them.
 */
using UnityEngine;

public class UseCommandPointsView : UseCommandPointsViewViewBase
{
    [SerializeField]
    private StaffSelectionManagerViewBase staffSelection;

    // Commands the selected staff member for this turn.
    public void CommandSelectedStaff()
    {
        StaffViewModel staff = staffSelection.StaffSelectionManager.SelectedStaff;
        // With no selection, nothing runs and no signal is sent.
        if (staff != null)
        {
            ExecuteSetStaff(staff);
            ExecuteDoUseCommandPoints();
            Game.GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
        }
    }
}
