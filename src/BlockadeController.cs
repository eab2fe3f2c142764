/// <summary>
/// Holds one blockade order and carries it out. The setters fill the view model, and
/// SetNumberOfTurns also prices the turns through ResolveBudget. DoBlockade charges the staff
/// member's candidate, marks the district blocked for that many turns and spends the staff member's
/// action. Clear empties staff, district, turns and budget before a new order is set up.
/// </summary>
public class BlockadeController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new BlockadeViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void SetStaff(BlockadeViewModel blockade, StaffViewModel arg)
    {
        blockade.Staff = arg;
    }

    public virtual void SetDistrict(BlockadeViewModel blockade, DistrictViewModel arg)
    {
        blockade.District = arg;
    }

    public virtual void SetBudget(BlockadeViewModel blockade, int arg)
    {
        blockade.Budget = arg;
    }

    // The turns bought set the price.
    public virtual void SetNumberOfTurns(BlockadeViewModel blockade, int arg)
    {
        blockade.NumberOfTurns = arg;
        // Setting the turns overwrites any budget set earlier through SetBudget, so after this
        // call the price matches the turns.
        blockade.Budget = ResolveBudget(arg);
    }

    public virtual void Clear(BlockadeViewModel blockade)
    {
        blockade.Staff = null;
        blockade.District = null;
        blockade.NumberOfTurns = 0;
        blockade.Budget = 0;
    }

    // The district is closed to the other side until the candidate's turns run out.
    public virtual void DoBlockade(BlockadeViewModel blockade)
    {
        CandidateViewModel candidate = blockade.Staff.ParentCandidate;
        candidate.Withdraw(blockade.Budget);
        // The owner and the count are written before Blocked turns true, so the district already
        // carries both when it becomes blocked.
        blockade.District.BlockedBy = candidate.Identifier;
        blockade.District.BlockedCount = blockade.NumberOfTurns;
        blockade.District.Blocked = true;
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, blockade.Staff);
    }

    // Each turn costs more than the one before.
    public static int ResolveBudget(int turns)
    {
        // (turns - 1) * turns is always even, so the halving is exact; 1 turn costs 1000, 3 turns
        // cost 3000 + 3 * 500 = 4500, and 5 turns cost 5000 + 10 * 500 = 10000.
        return turns * PRICE_PER_TURN + (turns - 1) * turns / 2 * PRICE_INCREASE_PER_TURN;
    }
    #endregion

    #region Constants

    private const int PRICE_PER_TURN = 1000;
    private const int PRICE_INCREASE_PER_TURN = 500;
    #endregion
}
