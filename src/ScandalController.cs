/// <summary>
/// Moves a candidate's scandals in one district through the counters of a ScandalViewModel.
/// Committing adds a hidden (unchecked) scandal, and processing rolls each hidden one to either
/// reveal it or drop it. Revealed ones raise DisplayCount and trigger Penalize, which builds a
/// PenaltyViewModel, applies it through the reputation's Decrease and each patron's
/// UpdateRelationship, records it on the district, dispatches SCANDAL_EXPOSED and queues a
/// notification. Each method here keeps TokenCount equal to UncheckedCount plus DisplayCount when
/// it starts out that way.
/// </summary>
public class ScandalController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ScandalViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    // A scandalous action corrupts the candidate and leaves a hidden scandal one time in two.
    public virtual void CommitScandalWithChance(ScandalViewModel scandal)
    {
        CandidateViewModel candidate = FindCandidate(scandal);
        // Both counters rise on every scandalous action, whether or not the roll below commits a
        // scandal.
        candidate.ScandalousActionCount = candidate.ScandalousActionCount + 1;
        candidate.CorruptionPoints = candidate.CorruptionPoints + 1;
        // The int overload of Range excludes its maximum and returns 0 to 99, so values below
        // SCANDAL_CHANCE (50) give exactly a 50% chance.
        if (UnityEngine.Random.Range(0, 100) < SCANDAL_CHANCE)
        {
            CommitScandal(scandal);
        }
    }

    public virtual void CommitScandal(ScandalViewModel scandal)
    {
        // Raising both counters together keeps TokenCount equal to UncheckedCount plus
        // DisplayCount.
        scandal.UncheckedCount = scandal.UncheckedCount + 1;
        scandal.TokenCount = scandal.TokenCount + 1;
    }

    // Each hidden scandal comes to light with the reveal chance and both candidates' scandal check bonuses; the others are forgotten.
    public virtual void ProcessUnchecked(ScandalViewModel scandal)
    {
        CandidateViewModel candidate = FindCandidate(scandal);
        // Bonus rates add straight onto the base 0.5. For example, a 0.1 own bonus and a 0.2
        // opponent bonus give 0.8, and a total above 1 reveals every hidden scandal, since
        // Random.value never exceeds 1.
        float chance = REVEAL_CHANCE + CandidateBonusController.GetTotalBonusRate(candidate.Bonuses, Game.CandidateBonusType.SCANDAL_CHECK)
            + CandidateBonusController.GetTotalBonusRate(candidate.Opponent.Bonuses, Game.CandidateBonusType.OPPONENT_SCANDAL_CHECK);
        int revealed = 0;
        for (int i = 0; i < scandal.UncheckedCount; ++i)
        {
            if (UnityEngine.Random.value < chance)
            {
                ++revealed;
            }
        }
        // Unrevealed scandals leave TokenCount. For example, 3 unchecked with 1 revealed removes 2
        // tokens, and the revealed one moves into DisplayCount below.
        scandal.TokenCount = scandal.TokenCount - (scandal.UncheckedCount - revealed);
        scandal.UncheckedCount = 0;
        // Penalize runs once per call with the whole batch count, not once per scandal.
        if (revealed > 0)
        {
            scandal.DisplayCount = scandal.DisplayCount + revealed;
            Penalize(scandal, candidate, revealed);
        }
    }

    public virtual void Reset(ScandalViewModel scandal)
    {
        scandal.TokenCount = 0;
        scandal.UncheckedCount = 0;
        scandal.DisplayCount = 0;
    }

    // Each scandal revealed costs a tenth of the candidate's voters in the district, relationship with each of its patrons and a command point a turn until settled.
    private void Penalize(ScandalViewModel scandal, CandidateViewModel candidate, int revealed)
    {
        DistrictViewModel district = scandal.ParentDistrict;
        ReputationViewModel reputation = district.FindReputation(candidate.Identifier);
        PenaltyViewModel penalty = (PenaltyViewModel)GameManager.Container.Resolve<PenaltyController>().Create();
        penalty.CandidateId = candidate.Identifier;
        penalty.ScandalLevel = scandal.DisplayCount;
        penalty.CommandPenalty = revealed;
        // Integer math: with Value 250 and 2 revealed, 250*2*10/100 = 50 is deducted. The Min caps
        // the deduction at the current value once 10 or more scandals are revealed in one batch.
        penalty.ReputationDeducted = System.Math.Min(reputation.Value, reputation.Value * revealed * REPUTATION_PERCENT_PER_SCANDAL / 100);
        penalty.RelationshipDeducted = revealed * RELATIONSHIP_PER_SCANDAL;
        ExecuteCommand(reputation.Decrease, penalty.ReputationDeducted);
        foreach (PatronViewModel patron in district.Patrons)
        {
            // The same deduction, 5 points per revealed scandal, is applied to every patron in the
            // district.
            ExecuteCommand(patron.UpdateRelationship, new UpdateRelationshipParams(candidate.Identifier, -penalty.RelationshipDeducted));
        }
        district.Penalties.Add(penalty);

        Common.Signal.Signal signal = Game.GameSignals.SCANDAL_EXPOSED;
        // The signal object is shared, so old parameters are cleared before this dispatch's
        // parameters are added.
        signal.ClearParameters();
        signal.AddParameter("ScandalViewModel", scandal);
        signal.AddParameter("ReputationChange", -penalty.ReputationDeducted);
        signal.AddParameter("Penalty", penalty);
        signal.Dispatch();

        var notification = (ScandalNotificationViewModel)GameManager.Container.Resolve<ScandalNotificationController>().Create();
        notification.DistrictId = district.Identifier;
        notification.CandidateId = candidate.Identifier;
        notification.ScandalLevel = penalty.ScandalLevel;
        notification.RelationshipPenalty = penalty.RelationshipDeducted;
        notification.ReputationPenalty = penalty.ReputationDeducted;
        notification.PreviousReputation = reputation.PreviousValue;
        ExecuteCommand(GameManager.Container.Resolve<NotificationCenterController>().NotificationCenter.AddScandal, notification);
    }

    private static CandidateViewModel FindCandidate(ScandalViewModel scandal)
    {
        // Walks from district to districts manager to model center to reach the candidates
        // manager, then looks the candidate up by its id.
        return scandal.ParentDistrict.ParentDistrictsManager.ParentModelCenter.CandidatesManager.FindCandidate(scandal.CandidateId);
    }
    #endregion

    #region Constants

    private const int SCANDAL_CHANCE = 50;
    private const float REVEAL_CHANCE = 0.5f;
    private const int REPUTATION_PERCENT_PER_SCANDAL = 10;
    private const int RELATIONSHIP_PER_SCANDAL = 5;
    #endregion
}
