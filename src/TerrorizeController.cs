/// <summary>
/// Drives a terrorize staff action. CreateEmpty makes the empty view model, the three setters store
/// budget, target and turn count, and Clear resets them to zero and null after the base clear.
/// DoTerrorize charges the acting staff's candidate the stored Budget and marks the target
/// terrorized for NumberOfTurns. It then runs the district's scandal chance for that candidate and
/// consumes the staff's action, so target and budget must be set first. ResolveBudget prices turns
/// at 1500 each, so 3 turns come to 4500.
/// </summary>
public class TerrorizeController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new TerrorizeViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public override void Clear(StaffActionViewModel staffAction)
    {
        base.Clear(staffAction);
        TerrorizeViewModel terrorize = (TerrorizeViewModel)staffAction;
        terrorize.Budget = 0;
        terrorize.TargetStaff = null;
        terrorize.NumberOfTurns = 0;
    }

    public virtual void SetBudget(TerrorizeViewModel terrorize, int arg)
    {
        terrorize.Budget = arg;
    }

    public virtual void SetTargetStaff(TerrorizeViewModel terrorize, StaffViewModel arg)
    {
        terrorize.TargetStaff = arg;
    }

    public virtual void SetNumberOfTurns(TerrorizeViewModel terrorize, int arg)
    {
        terrorize.NumberOfTurns = arg;
    }

    // The target is scared stiff for its next turns bought: it can neither move nor act.
    public virtual void DoTerrorize(TerrorizeViewModel terrorize)
    {
        CandidateViewModel candidate = terrorize.Staff.ParentCandidate;
        candidate.Withdraw(terrorize.Budget);
        terrorize.TargetStaff.TerrorCount = terrorize.NumberOfTurns;
        terrorize.TargetStaff.Terrorized = true;
        ExecuteCommand(terrorize.District.FindScandal(candidate.Identifier).CommitScandalWithChance);
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, terrorize.Staff);
    }

    // Each day of fear costs the same.
    public static int ResolveBudget(TerrorizeViewModel terrorize, int turns)
    {
        return turns * PRICE_PER_TURN;
    }
    #endregion

    #region Constants

    private const int PRICE_PER_TURN = 1500;
    #endregion
}
