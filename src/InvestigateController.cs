/// <summary>
/// Runs the investigate action. Setting a district sets the price to PRICE, and clearing zeroes the
/// budget and the exposed flag. DoInvestigate pays the budget and processes the opponent's
/// unchecked scandal entries in the district. Exposed is set when more entries are displayed than
/// before, and the staff member's action is consumed.
/// </summary>
public class InvestigateController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new InvestigateViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public override void SetDistrict(StaffActionViewModel staffAction, DistrictViewModel district)
    {
        base.SetDistrict(staffAction, district);
        ((InvestigateViewModel)staffAction).Budget = PRICE;
    }

    public override void Clear(StaffActionViewModel staffAction)
    {
        base.Clear(staffAction);
        InvestigateViewModel investigate = (InvestigateViewModel)staffAction;
        investigate.Budget = 0;
        // Reset so that an earlier investigation's result does not show on a fresh one.
        investigate.Exposed = false;
    }

    public virtual void SetBudget(InvestigateViewModel investigate, int arg)
    {
        investigate.Budget = arg;
    }

    // The opponent's hidden scandals in the district are checked; exposed when one comes to light.
    public virtual void DoInvestigate(InvestigateViewModel investigate)
    {
        CandidateViewModel candidate = investigate.Staff.ParentCandidate;
        candidate.Withdraw(investigate.Budget);
        ScandalViewModel scandal = investigate.District.FindScandal(candidate.Opponent.Identifier);
        // Counted before processing: 2 displayed before and 3 after sets Exposed, while 2 and 2
        // leaves it false.
        int revealedBefore = scandal.DisplayCount;
        ExecuteCommand(scandal.ProcessUnchecked);
        investigate.Exposed = scandal.DisplayCount > revealedBefore;
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, investigate.Staff);
    }
    #endregion

    #region Constants

    private const int PRICE = 1500;
    #endregion
}
