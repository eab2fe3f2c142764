/// <summary>
/// Keeps a gift's chance and relationship change in step with its staff, district, budget and
/// patron type. Each setter recomputes them, and the recomputation waits until staff and district
/// are both set. DoGift then withdraws the budget and rolls against the chance. It updates the
/// patron's relationship by the change, or by zero on failure, and consumes one of the staff
/// member's actions.
/// </summary>
public class GiftController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new GiftViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public override void SetStaff(StaffActionViewModel staffAction, StaffViewModel staff)
    {
        base.SetStaff(staffAction, staff);
        UpdateRelationshipChange((GiftViewModel)staffAction);
    }

    public override void SetDistrict(StaffActionViewModel staffAction, DistrictViewModel district)
    {
        base.SetDistrict(staffAction, district);
        UpdateRelationshipChange((GiftViewModel)staffAction);
    }

    public override void Clear(StaffActionViewModel staffAction)
    {
        base.Clear(staffAction);
        GiftViewModel gift = (GiftViewModel)staffAction;
        gift.Budget = 0;
        gift.Chance = 0;
        gift.RelationshipChange = 0;
        gift.Successful = false;
    }

    // A refused gift costs its budget and leaves the relationship as it was.
    public virtual void DoGift(GiftViewModel gift)
    {
        CandidateViewModel candidate = gift.Staff.ParentCandidate;
        PatronViewModel patron = gift.District.FindPatronByType(gift.PatronType);
        candidate.Withdraw(gift.Budget);
        // The integer Random.Range excludes its upper bound, so the roll is 0 to 99 and a chance
        // of 95 succeeds on 95 of 100 rolls.
        gift.Successful = UnityEngine.Random.Range(0, 100) < gift.Chance;
        ExecuteCommand(patron.UpdateRelationship, new UpdateRelationshipParams(candidate.Identifier, gift.Successful ? gift.RelationshipChange : 0));
        gift.District.LastUpdatedPatron = patron.Type.ToString();
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, gift.Staff);
    }

    public virtual void SetBudget(GiftViewModel gift, int arg)
    {
        gift.Budget = arg;
        UpdateRelationshipChange(gift);
    }

    public virtual void SetPatronType(GiftViewModel gift, PatronType arg)
    {
        gift.PatronType = arg;
        UpdateRelationshipChange(gift);
    }

    // The budget buys points of relationship, more with the gift and patron bonuses, up to the most a patron gives; a bigger gift is likelier taken.
    private static void UpdateRelationshipChange(GiftViewModel gift)
    {
        if (gift.Staff == null || gift.District == null)
        {
            return;
        }
        CandidateViewModel candidate = gift.Staff.ParentCandidate;
        int relationship = gift.District.FindPatronByType(gift.PatronType).FindRelationship(candidate.Identifier).Value;
        float rate = 1 + CandidateBonusController.GetTotalBonusRate(candidate.Bonuses, Game.CandidateBonusType.GIFT_RESULT)
            + CandidateBonusController.GetTotalBonusRate(candidate.Bonuses, Game.CandidateBonusType.PATRON_GLOBAL);
        // Integer division gives one point of chance per 200 of budget on top of 30. A budget of
        // 2,000 gives 40, 100 gives 30, and 13,000 gives 95 after the cap. A budget of zero gives
        // 0.
        gift.Chance = gift.Budget > 0 ? System.Math.Min(MAX_CHANCE, BASE_CHANCE + gift.Budget / PRICE_PER_CHANCE) : 0;
        // PRICE_PER_POINT is a float, so the division keeps fractions until the final cast. For
        // example, 2,200 / 500 = 4.4, times a rate of 1.1 gives 4.84, which truncates to 4 points.
        // A negative rate counts as 0. The result never takes the relationship past the maximum.
        gift.RelationshipChange = System.Math.Min(Game.KapitanRelationshipDisplay.MAX_KAPITAN_RELATIONSHIP - relationship, (int)(gift.Budget / PRICE_PER_POINT * UnityEngine.Mathf.Max(0, rate)));
    }
    #endregion

    #region Constants

    private const float PRICE_PER_POINT = 500;
    private const int PRICE_PER_CHANCE = 200;
    private const int BASE_CHANCE = 30;
    private const int MAX_CHANCE = 95;
    #endregion
}
