using Common.Signal;
using Game;

public class StaffSelectionManagerView : StaffSelectionManagerViewViewBase
{
    public override void Awake()
    {
        base.Awake();
        GameSignals.SELECT_STAFF.AddListener(SelectStaff);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.SELECT_STAFF.RemoveListener(SelectStaff);
    }

    private void SelectStaff(ISignalParameters parameters)
    {
        ExecuteSelectStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
    }
}
