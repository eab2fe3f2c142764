/// <summary>
/// Prices a bribe and carries it out. Each of the staff, district and budget setters recomputes the
/// chance and the range of voters that could be won. DoBribe then charges the candidate, rolls
/// against the chance, passes any voters won to SortieController.WinVoters, raises the district's
/// bribe count, runs the district's scandal chance for the candidate and spends the staff action.
/// ComputeBudget works the other way, pricing a number of voters.
/// </summary>
public class BribeController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new BribeViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void SetStaff(BribeViewModel bribe, StaffViewModel arg)
    {
        bribe.Staff = arg;
        UpdateReputationChange(bribe);
    }

    public virtual void SetDistrict(BribeViewModel bribe, DistrictViewModel arg)
    {
        bribe.District = arg;
        UpdateReputationChange(bribe);
    }

    public virtual void SetBudget(BribeViewModel bribe, int arg)
    {
        bribe.Budget = arg;
        UpdateReputationChange(bribe);
    }

    // Each bribe in a district makes the next one there less likely to be taken; a refused bribe costs its budget and wins no one.
    public virtual void DoBribe(BribeViewModel bribe)
    {
        CandidateViewModel candidate = bribe.Staff.ParentCandidate;
        candidate.Withdraw(bribe.Budget);
        // Range(0, 100) on ints returns 0..99, so a chance of 80 succeeds on 80 of 100 rolls and a
        // chance of 0 never succeeds.
        bribe.Successful = UnityEngine.Random.Range(0, 100) < bribe.Chance;
        // The integer Range excludes its upper end, so the + 1 lets MaxReputationChange itself be
        // drawn.
        bribe.ReputationChange = bribe.Successful ? UnityEngine.Random.Range(bribe.MinReputationChange, bribe.MaxReputationChange + 1) : 0;
        GameManager.Container.Resolve<SortieController>().WinVoters(bribe.District, candidate, bribe.ReputationChange);
        bribe.District.BribeCount = bribe.District.BribeCount + 1;
        // The scandal chance runs whether or not the bribe was taken.
        ExecuteCommand(bribe.District.FindScandal(candidate.Identifier).CommitScandalWithChance);
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, bribe.Staff);
    }

    public virtual void Clear(BribeViewModel bribe)
    {
        bribe.Staff = null;
        bribe.District = null;
        bribe.Budget = 0;
        bribe.Chance = 0;
        bribe.Successful = false;
        bribe.ReputationChange = 0;
        bribe.MinReputationChange = 0;
        bribe.MaxReputationChange = 0;
    }

    // What buying that many voters costs: the undecided first, then the decided at a higher price.
    public static int ComputeBudget(DistrictViewModel district, int voters)
    {
        int undecided = System.Math.Min(voters, district.UndecidedVoterCount);
        // With 100 voters and 60 undecided, the cost is 60 * 5 + 40 * 5 * 2 = 700; the cast drops
        // any fraction.
        return (int)(undecided * VOTER_PRICE + (voters - undecided) * VOTER_PRICE * DECIDED_VOTER_PRICE_RATE);
    }

    private static void UpdateReputationChange(BribeViewModel bribe)
    {
        if (bribe.Staff == null || bribe.District == null)
        {
            // Until both staff and district are set, chance and range keep their earlier values,
            // which Clear zeroes.
            return;
        }
        CandidateViewModel candidate = bribe.Staff.ParentCandidate;
        // The rate starts at 1 and adds both bribe bonuses; a total bonus of 0.5 gives 1.5, and
        // the voter price falls to 5 / 1.5, about 3.33.
        float resultRate = 1 + CandidateBonusController.GetTotalBonusRate(candidate.Bonuses, Game.CandidateBonusType.BRIBE_RESULT)
            + CandidateBonusController.GetTotalBonusRate(candidate.Bonuses, Game.CandidateBonusType.BRIBE_RESULT_GLOBAL);
        // The floor of 0.1 on the divisor means a large negative bonus raises the voter price to
        // at most 50, and never divides by zero or turns the price negative.
        int voters = SortieController.ComputeVoters(bribe.District, candidate, bribe.Budget, VOTER_PRICE / UnityEngine.Mathf.Max(MIN_RESULT_RATE, resultRate));
        // The chance starts at 80 and drops by 10 for each earlier bribe in the district, down to
        // 10: after 3 bribes it is 50, after 7 or more it is 10. A budget of zero gives a chance
        // of 0.
        bribe.Chance = bribe.Budget > 0 ? System.Math.Max(MIN_CHANCE, BASE_CHANCE - bribe.District.BribeCount * CHANCE_LOSS_PER_BRIBE) : 0;
        // Integer halving, so 7 voters give a range of 3 to 7.
        bribe.MinReputationChange = voters / 2;
        bribe.MaxReputationChange = voters;
    }
    #endregion

    #region Constants

    // Cheaper voters than a campaign's, at the risk of a refusal.
    private const float VOTER_PRICE = 5;
    private const float DECIDED_VOTER_PRICE_RATE = 2;
    private const float MIN_RESULT_RATE = 0.1f;
    private const int BASE_CHANCE = 80;
    private const int CHANCE_LOSS_PER_BRIBE = 10;
    private const int MIN_CHANCE = 10;
    #endregion
}
