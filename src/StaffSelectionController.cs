/// <summary>
/// Applies a setup choice of staff type. SetSelectedStaff hands off to ChangeSelectedStaff, which
/// writes the type into the staff slot of the first candidate named by the data's index.
/// </summary>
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
        ChangeSelectedStaff(staffSelection, arg);
    }

    public virtual void SetupCandidateStaff(StaffSelectionViewModel staffSelection, CandidateViewModel candidate)
    {
    }

    public virtual void ChangeSelectedStaff(StaffSelectionViewModel staffSelection, SelectedStaffData arg)
    {
        // Only Candidate1's list is written, whatever the other candidates hold.
        staffSelection.CandidatesManager.Candidate1.StaffList[arg.Index].Type = arg.Type;
    }
    #endregion
}
