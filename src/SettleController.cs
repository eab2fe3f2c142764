/// <summary>
/// A staff action that pays off a candidate's revealed scandals in a district, priced at 1500 per
/// scandal. DoSettle withdraws the budget, removes the revealed tokens, dismisses the candidate's
/// penalties in that district and consumes the staff member's action.
/// </summary>
public class SettleController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new SettleViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public override void Clear(StaffActionViewModel staffAction)
    {
        base.Clear(staffAction);
        SettleViewModel settle = (SettleViewModel)staffAction;
        settle.Budget = 0;
        settle.ScandalsSettled = 0;
    }

    public virtual void SetBudget(SettleViewModel settle, int arg)
    {
        settle.Budget = arg;
    }

    // The candidate's revealed scandals in the district are paid off, and their penalties end.
    public virtual void DoSettle(SettleViewModel settle)
    {
        CandidateViewModel candidate = settle.Staff.ParentCandidate;
        candidate.Withdraw(settle.Budget);
        ScandalViewModel scandal = settle.District.FindScandal(candidate.Identifier);
        // Records how many scandals were settled before DisplayCount is zeroed; hidden scandals
        // are left untouched.
        settle.ScandalsSettled = scandal.DisplayCount;
        scandal.TokenCount = scandal.TokenCount - scandal.DisplayCount;
        scandal.DisplayCount = 0;
        // Iterates over a copy, so the loop is unaffected if Dismiss changes the district's
        // penalty list.
        foreach (PenaltyViewModel penalty in new System.Collections.Generic.List<PenaltyViewModel>(settle.District.Penalties))
        {
            if (penalty.CandidateId == candidate.Identifier)
            {
                ExecuteCommand(penalty.Dismiss);
            }
        }
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, settle.Staff);
    }

    public static int CalculateSettlePrice(int displayCount)
    {
        // For example, 3 revealed scandals cost 4500; DoSettle withdraws Budget, not this price.
        return displayCount * PRICE_PER_SCANDAL;
    }
    #endregion

    #region Constants

    private const int PRICE_PER_SCANDAL = 1500;
    #endregion
}
