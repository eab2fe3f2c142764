/*
 * Turns game signals into selections. A SELECT_STAFF signal selects the staff member it carries,
 * and the start of a candidate's turn selects null. Listeners added in Awake are removed again in
 * OnDestroy.
 */
using Common.Signal;
using Game;

public class StaffSelectionManagerView : StaffSelectionManagerViewViewBase
{
    public override void Awake()
    {
        base.Awake();
        GameSignals.SELECT_STAFF.AddListener(SelectStaff);
        GameSignals.CANDIDATE_TURN_CONTROL_STARTED.AddListener(ClearSelection);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.SELECT_STAFF.RemoveListener(SelectStaff);
        GameSignals.CANDIDATE_TURN_CONTROL_STARTED.RemoveListener(ClearSelection);
    }

    private void SelectStaff(ISignalParameters parameters)
    {
        // If the value stored under this key is not a StaffViewModel, the cast throws
        // InvalidCastException.
        ExecuteSelectStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
    }

    // Each turn begins with no staff member selected.
    private void ClearSelection(ISignalParameters parameters)
    {
        ExecuteSelectStaff(null);
    }
}
