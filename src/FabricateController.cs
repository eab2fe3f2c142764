/// <summary>
/// Runs the fabricate action. The player sets a budget, and DoFabricate withdraws all of it,
/// commits one scandal on the opponent in the district for every full PRICE_PER_SCANDAL, then
/// commits the acting candidate's own scandal there by chance and consumes the staff member's
/// action. Clear puts the budget back to 0.
/// </summary>
public class FabricateController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new FabricateViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public override void Clear(StaffActionViewModel staffAction)
    {
        base.Clear(staffAction);
        ((FabricateViewModel)staffAction).Budget = 0;
    }

    public virtual void SetBudget(FabricateViewModel fabricate, int arg)
    {
        fabricate.Budget = arg;
    }

    // Each scandal's price of the budget makes up one hidden scandal on the opponent in the district.
    public virtual void DoFabricate(FabricateViewModel fabricate)
    {
        CandidateViewModel candidate = fabricate.Staff.ParentCandidate;
        // The whole budget is withdrawn. For example, 5000 buys 5000 / 2000 = 2 scandals, and the
        // remaining 1000 is spent too.
        candidate.Withdraw(fabricate.Budget);
        ScandalViewModel opponentScandal = fabricate.District.FindScandal(candidate.Opponent.Identifier);
        // The count is worked out again on each pass, but Budget does not change inside the loop.
        // A budget of 0 commits no opponent scandals.
        for (int i = 0; i < ResolveScandalCount(fabricate.Budget); ++i)
        {
            ExecuteCommand(opponentScandal.CommitScandal);
        }
        ExecuteCommand(fabricate.District.FindScandal(candidate.Identifier).CommitScandalWithChance);
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, fabricate.Staff);
    }

    public static int ResolveScandalCount(int budget)
    {
        // Integer division rounds down: 1999 gives 0, and 4000 gives 2.
        return budget / PRICE_PER_SCANDAL;
    }
    #endregion

    #region Constants

    public const int PRICE_PER_SCANDAL = 2000;
    #endregion
}
