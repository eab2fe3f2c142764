/// <summary>
/// Handles candidate commands. Command points are used, added or set directly, and
/// SpendCommandPoints charges the cost from ResolveCommandCost to grant a staff member its moves
/// and actions. That cost is the staff price plus the logistics effect of the staff's district and
/// the candidate's command-cost bonuses, floored at zero. CandidateCorruptionValue maps corruption
/// points onto 0 to 1.
/// </summary>
public class CandidateController : CandidateControllerBase
{

    #region Methods
    
    public override void InitializeCandidate(CandidateViewModel candidate)
    {

    }

    // Corruption points as a share of the points that make a candidate fully corrupt.
    public static float CandidateCorruptionValue(int corruptionPoints)
    {
        // The float cast avoids integer division: 10 points give 10/20 = 0.5, 30 give 1.5 clamped
        // to 1, and negative points give 0.
        return UnityEngine.Mathf.Clamp((float)corruptionPoints / FULL_CORRUPTION_POINTS, 0, 1);
    }

    // Commanding a staff member on its candidate's turn lets it move and act; it costs its price, the district's logistics and the candidate's command cost bonuses.
    public override void SpendCommandPoints(CandidateViewModel candidate, StaffViewModel staff)
    {
        int cost = ResolveCommandCost(staff);
        // Nothing is spent when the staff still has moves or actions left, when points fall short,
        // or when it is not this candidate's turn; counts are back to zero only after
        // RunStartOfTurnProcesses.
        if (staff.moveCount > 0 || staff.actionCount > 0 || cost > candidate.CommandPoints || candidate != candidate.ParentCandidatesManager.CurrentCandidate)
        {
            return;
        }
        // Points are taken first; the counts are then filled to their maximums.
        UseCommandPoints(candidate, cost);
        staff.moveCount = staff.maxMoveCount;
        staff.actionCount = staff.maxActionCount;
    }

    public override void UseCommandPoints(CandidateViewModel candidate, int arg)
    {
        // No lower bound is applied here; SpendCommandPoints checks the cost against the points
        // before calling this.
        candidate.CommandPoints = candidate.CommandPoints - arg;
    }

    public override void AddCommandPoints(CandidateViewModel candidate, int arg)
    {
        candidate.CommandPoints = candidate.CommandPoints + arg;
    }

    public override void SetCommandPoints(CandidateViewModel candidate, int arg)
    {
        candidate.CommandPoints = arg;
    }

    public static int ResolveCommandCost(StaffViewModel staff)
    {
        CandidateViewModel candidate = staff.ParentCandidate;
        int cost = staff.CommandPrice;
        // Each district whose Identifier matches the staff's CurrentDistrict adds its logistics
        // effect.
        foreach (DistrictViewModel district in candidate.ParentCandidatesManager.ParentModelCenter.DistrictsManager.CurrentMapDistricts)
        {
            if (district.Identifier == staff.CurrentDistrict)
            {
                // The Influence patron's relationship with this candidate is turned into a cost
                // change by ResolveLogisticsEffect.
                cost += PatronViewModel.ResolveLogisticsEffect(district.FindPatronByType(PatronType.Influence).FindRelationship(candidate.Identifier).Value);
            }
        }
        foreach (CandidateBonusViewModel bonus in candidate.Bonuses)
        {
            if (bonus.Type == Game.CandidateBonusType.COMMAND_COST_MODIFIER.Name)
            {
                cost += bonus.Data.GetParameterAsInt("Amount");
            }
        }
        // Example: price 2, logistics +1 and a bonus Amount of -1 give 2; price 1 with a bonus of
        // -3 gives -2, which becomes 0.
        return System.Math.Max(0, cost);
    }

    public override void AddBonus(CandidateViewModel candidate, CandidateBonusViewModel candidateBonus)
    {
        candidate.Bonuses.Add(candidateBonus);
    }
    #endregion

    #region Constants

    private const int FULL_CORRUPTION_POINTS = 20;
    #endregion
}
