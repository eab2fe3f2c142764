/// <summary>
/// Runs the inspire action. Setting a district prices it at the fixed PRICE, and clearing resets
/// the price to zero. DoInspire takes that budget from the candidate, grants one extra action to
/// each of the candidate's other staff members in the same district, then consumes the inspiring
/// staff member's action.
/// </summary>
public class InspireController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new InspireViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public override void SetDistrict(StaffActionViewModel staffAction, DistrictViewModel district)
    {
        base.SetDistrict(staffAction, district);
        ((InspireViewModel)staffAction).Budget = PRICE;
    }

    public override void Clear(StaffActionViewModel staffAction)
    {
        base.Clear(staffAction);
        ((InspireViewModel)staffAction).Budget = 0;
    }

    public virtual void SetBudget(InspireViewModel inspire, int arg)
    {
        inspire.Budget = arg;
    }

    // Each of the candidate's other staff members in the district takes heart: one more action this turn.
    public virtual void DoInspire(InspireViewModel inspire)
    {
        CandidateViewModel candidate = inspire.Staff.ParentCandidate;
        // Withdraws whatever Budget holds at that moment, so a SetBudget call after SetDistrict
        // changes the price paid.
        candidate.Withdraw(inspire.Budget);
        foreach (StaffViewModel staff in candidate.StaffList)
        {
            // The inspirer is skipped; for example, three staff members in the district give the
            // other two one more action each.
            if (staff != inspire.Staff && staff.CurrentDistrict == inspire.District.Identifier)
            {
                staff.actionCount = staff.actionCount + 1;
            }
        }
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, inspire.Staff);
    }
    #endregion

    #region Constants

    private const int PRICE = 1000;
    #endregion
}
