public class StaffSelectionController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new StaffSelectionViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void SetSelectedStaff(StaffSelectionViewModel staffSelection, SelectedStaffData arg)
    {
    }

    public virtual void SetupCandidateStaff(StaffSelectionViewModel staffSelection, CandidateViewModel candidate)
    {
    }

    public virtual void ChangeSelectedStaff(StaffSelectionViewModel staffSelection, SelectedStaffData arg)
    {
    }
    #endregion
}
