/// <summary>
/// A staff action that pays a fixed price to cut the opponent's voters in a district, by an amount
/// tied to the opponent's unchecked scandals there. Setting the district sets the budget to that
/// price, and Clear zeroes both the budget and the stored change. DoReport withdraws the budget,
/// then computes and stores the change and lowers the opponent's reputation by it. It then
/// processes the unchecked scandals and finally consumes the staff action.
/// </summary>
public class ReportController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ReportViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public override void SetDistrict(StaffActionViewModel staffAction, DistrictViewModel district)
    {
        base.SetDistrict(staffAction, district);
        ((ReportViewModel)staffAction).Budget = PRICE;
    }

    public override void Clear(StaffActionViewModel staffAction)
    {
        base.Clear(staffAction);
        ReportViewModel report = (ReportViewModel)staffAction;
        report.Budget = 0;
        report.ReputationChange = 0;
    }

    // The opponent loses voters for the report, and its hidden scandals in the district are checked.
    public virtual void DoReport(ReportViewModel report)
    {
        CandidateViewModel candidate = report.Staff.ParentCandidate;
        candidate.Withdraw(report.Budget);
        // Computed before ProcessUnchecked runs, so it uses the unchecked count as it stands at
        // that moment.
        report.ReputationChange = ResolveReputationEffect(report.Staff, report.District);
        ExecuteCommand(report.District.FindReputation(candidate.Opponent.Identifier).Decrease, report.ReputationChange);
        ExecuteCommand(report.District.FindScandal(candidate.Opponent.Identifier).ProcessUnchecked);
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, report.Staff);
    }

    public static string ResolveCostText()
    {
        // The price with comma separators, followed by a literal markup fragment.
        return Common.TextUtils.AsCommaSeparated(PRICE) + " <a name=\"Funds\"><quad class=\"funds\"></a>";
    }

    // A twentieth of the opponent's voters in the district for each of its hidden scandals there, all of them at most.
    public static int ResolveReputationEffect(StaffViewModel staff, DistrictViewModel district)
    {
        string opponentId = staff.ParentCandidate.Opponent.Identifier;
        int voters = district.FindReputation(opponentId).Value;
        // Example: 800 voters and 3 unchecked scandals give 800 * 3 * 5 / 100 = 120; 25 scandals
        // would give 1000, capped to 800; integer division turns 30 voters with 1 scandal into 1.
        return System.Math.Min(voters, voters * district.FindScandal(opponentId).UncheckedCount * PERCENT_PER_SCANDAL / 100);
    }
    #endregion

    #region Constants

    /// <summary>
    /// Both the displayed cost and the budget that DoReport withdraws.
    /// </summary>
    private const int PRICE = 1000;
    private const int PERCENT_PER_SCANDAL = 5;
    #endregion
}
