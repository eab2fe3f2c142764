/// <summary>
/// Tracks the selected staff member. SelectStaff and SelectStaffSilently each store the given staff
/// member, null included, and SelectDefaultStaff changes nothing.
/// </summary>
public class StaffSelectionManagerController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new StaffSelectionManagerViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void SelectStaff(StaffSelectionManagerViewModel staffSelectionManager, StaffViewModel staff)
    {
        staffSelectionManager.SelectedStaff = staff;
    }

    /// <summary>
    /// The body is identical to SelectStaff's.
    /// </summary>
    public virtual void SelectStaffSilently(StaffSelectionManagerViewModel staffSelectionManager, StaffViewModel staff)
    {
        staffSelectionManager.SelectedStaff = staff;
    }

    public virtual void SelectDefaultStaff(StaffSelectionManagerViewModel staffSelectionManager)
    {
    }
    #endregion
}
