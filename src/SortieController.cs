/// <summary>
/// Handles a campaign sortie. Each setter stores one input and recomputes the expected range of
/// voters won; DoSortie pays the budget, rolls a result in that range, moves the voters and
/// consumes the staff member's action; Clear resets every field. The estimate prices a voter at 10,
/// lowered by a matching concern and divided by the Popularity patron's effect plus campaign
/// bonuses. Undecided voters are bought first, and the opponent's at twice the price.
/// </summary>
public class SortieController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new SortieViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void SetStaff(SortieViewModel sortie, StaffViewModel arg)
    {
        sortie.Staff = arg;
        UpdateReputationChange(sortie);
    }

    public virtual void SetDistrict(SortieViewModel sortie, DistrictViewModel arg)
    {
        sortie.District = arg;
        UpdateReputationChange(sortie);
    }

    public virtual void SetConcern(SortieViewModel sortie, string arg)
    {
        sortie.Concern = arg;
        UpdateReputationChange(sortie);
    }

    public virtual void SetBudget(SortieViewModel sortie, int arg)
    {
        sortie.Budget = arg;
        UpdateReputationChange(sortie);
    }

    public virtual void DoSortie(SortieViewModel sortie)
    {
        CandidateViewModel candidate = sortie.Staff.ParentCandidate;
        candidate.Withdraw(sortie.Budget);
        // The int overload of Range excludes its maximum, hence the +1; for example, min 15 and
        // max 20 give a result from 15 to 20.
        sortie.ReputationChange = UnityEngine.Random.Range(sortie.MinReputationChange, sortie.MaxReputationChange + 1);
        WinVoters(sortie.District, candidate, sortie.ReputationChange);
        sortie.Successful = true;
        sortie.District.LastCampaignedCandidate = candidate.Identifier;
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, sortie.Staff);
    }

    public virtual void Clear(SortieViewModel sortie)
    {
        sortie.Staff = null;
        sortie.District = null;
        sortie.Concern = null;
        sortie.Budget = 0;
        sortie.Successful = false;
        sortie.ReputationChange = 0;
        sortie.MinReputationChange = 0;
        sortie.MaxReputationChange = 0;
    }

    // A concern of the candidate's platform makes the district's voters cheaper, the more the higher the concern's level.
    public static float ComputeVoterPriceMultiplierReduction(DistrictViewModel district, CandidateViewModel candidate, string concernName)
    {
        foreach (IssueViewModel issue in candidate.Issues)
        {
            if (issue.Name == concernName)
            {
                // For example, a concern at level 3 gives 0.3, making each voter 30% cheaper;
                // FindConcern is reached only when the candidate has an issue with that name.
                return district.FindConcern(concernName).Level * REDUCTION_PER_CONCERN_LEVEL;
            }
        }
        return 0;
    }

    // The voters a budget buys at a price each: the undecided first, then the opponent's at a higher price.
    public static int ComputeVoters(DistrictViewModel district, CandidateViewModel candidate, int budget, float price)
    {
        int undecided = district.UndecidedVoterCount;
        // Worked example: budget 250 at price 10 with 20 undecided buys 20 voters for 200. The
        // remaining 50, at 20 a head, buys 2 of the opponent's voters, capped by the opponent's
        // reputation, for 22 in all.
        int fromUndecided = System.Math.Min(undecided, (int)(budget / price));
        float rest = budget - fromUndecided * price;
        int fromOpponent = System.Math.Min(district.FindReputation(candidate.Opponent.Identifier).Value, (int)(rest / (price * DECIDED_VOTER_PRICE_RATE)));
        return fromUndecided + fromOpponent;
    }

    // Won voters come from the undecided first, then from the opponent.
    public virtual void WinVoters(DistrictViewModel district, CandidateViewModel candidate, int voters)
    {
        // Only the part beyond the undecided count is taken from the opponent. For example, 22 won
        // with 20 undecided raises the candidate by 22 and lowers the opponent by 2; the undecided
        // count is read before either command runs.
        int fromOpponent = System.Math.Max(0, voters - district.UndecidedVoterCount);
        ExecuteCommand(district.FindReputation(candidate.Identifier).Increase, voters);
        ExecuteCommand(district.FindReputation(candidate.Opponent.Identifier).Decrease, fromOpponent);
    }

    // The Popularity patron's effect and the candidate's campaign bonuses raise the voters won.
    private static void UpdateReputationChange(SortieViewModel sortie)
    {
        // Until both staff and district are set, the range keeps its previous values.
        if (sortie.Staff == null || sortie.District == null)
        {
            return;
        }
        CandidateViewModel candidate = sortie.Staff.ParentCandidate;
        DistrictViewModel district = sortie.District;
        float reduction = sortie.Concern == null ? 0 : ComputeVoterPriceMultiplierReduction(district, candidate, sortie.Concern);
        int relationship = district.FindPatronByType(PatronType.Popularity).FindRelationship(candidate.Identifier).Value;
        float result = 1 + PatronViewModel.ResolveReputationEffect(relationship)
            + CandidateBonusController.GetTotalBonusRate(candidate.Bonuses, Game.CandidateBonusType.CAMPAIGN_RESULT)
            + CandidateBonusController.GetTotalBonusRate(candidate.Bonuses, Game.CandidateBonusType.CAMPAIGN_RESULT_GLOBAL);
        // For example, a relationship effect of 0.2 with no bonuses gives a result of 1.2 and a
        // price of 10/1.2 ≈ 8.33. The result is floored at 0.1, so penalties can at most multiply
        // the price by 10.
        float price = VOTER_PRICE * (1 - reduction) / UnityEngine.Mathf.Max(MIN_RESULT_RATE, result);
        int voters = ComputeVoters(district, candidate, sortie.Budget, price);
        // Integer math: 22 voters give a range of 16 to 22, and 1 voter gives 0 to 1.
        sortie.MinReputationChange = voters * 3 / 4;
        sortie.MaxReputationChange = voters;
    }
    #endregion

    #region Constants

    private const float VOTER_PRICE = 10;
    private const float DECIDED_VOTER_PRICE_RATE = 2;
    private const float REDUCTION_PER_CONCERN_LEVEL = 0.1f;
    private const float MIN_RESULT_RATE = 0.1f;
    #endregion
}
