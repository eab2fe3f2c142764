/// <summary>
/// Runs the people power staff action. SetLogistics picks the command points to spend and the range
/// of voters they can win. DoPeoplePower withdraws the budget, spends the points, rolls the voters
/// won within the range, passes them to SortieController, and then consumes the staff's action.
/// Clear zeroes the budget and the three voter values after the base clears.
/// </summary>
public class PeoplePowerController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new PeoplePowerViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public override void Clear(StaffActionViewModel staffAction)
    {
        base.Clear(staffAction);
        PeoplePowerViewModel peoplePower = (PeoplePowerViewModel)staffAction;
        peoplePower.Budget = 0;
        peoplePower.ReputationChange = 0;
        peoplePower.MinReputationChange = 0;
        peoplePower.MaxReputationChange = 0;
    }

    public virtual void SetBudget(PeoplePowerViewModel peoplePower, int arg)
    {
        peoplePower.Budget = arg;
    }

    // Each command point spent brings the people out: between a minimum and a maximum of voters won.
    public virtual void SetLogistics(PeoplePowerViewModel peoplePower, int arg)
    {
        // Three points give a range of 30 to 90 voters.
        peoplePower.MinReputationChange = arg * MIN_VOTERS_PER_POINT;
        peoplePower.MaxReputationChange = arg * MAX_VOTERS_PER_POINT;
        peoplePower.Logistics = arg;
    }

    public virtual void DoPeoplePower(PeoplePowerViewModel peoplePower)
    {
        CandidateViewModel candidate = peoplePower.Staff.ParentCandidate;
        candidate.Withdraw(peoplePower.Budget);
        ExecuteCommand(candidate.UseCommandPoints, peoplePower.Logistics);
        // Random.Range with ints excludes its upper bound, so the +1 makes the maximum reachable:
        // 3 points roll 30 to 90 inclusive.
        peoplePower.ReputationChange = UnityEngine.Random.Range(peoplePower.MinReputationChange, peoplePower.MaxReputationChange + 1);
        GameManager.Container.Resolve<SortieController>().WinVoters(peoplePower.District, candidate, peoplePower.ReputationChange);
        // The action is consumed last, after the voters have been won.
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, peoplePower.Staff);
    }
    #endregion

    #region Constants

    private const int MIN_VOTERS_PER_POINT = 10;
    private const int MAX_VOTERS_PER_POINT = 30;
    #endregion
}
