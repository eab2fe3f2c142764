/// <summary>
/// Works out how much a staff member's fundraising in a district will bring in, and then carries it
/// out. Each time the action's staff or district is set, the expected amount is recomputed and
/// stored on the view model. The inputs are the candidate's funds and reputation in that district,
/// its relationship with the district's Funds patron, and bonus rates. Clear sets the stored amount
/// back to zero. DoRaiseFunds spends that stored figure without recomputing it: it adds the figure
/// to the candidate, uses it up from the district's funds, posts a notice if the funds run dry, and
/// consumes the staff member's action.
/// </summary>
public class RaiseFundsController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new RaiseFundsViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public override void SetStaff(StaffActionViewModel staffAction, StaffViewModel staff)
    {
        base.SetStaff(staffAction, staff);
        // Runs after the base call, so the recomputation sees whatever the base has just set; the
        // cast requires the action to be a RaiseFundsViewModel.
        UpdateExpectedFunds((RaiseFundsViewModel)staffAction);
    }

    public override void SetDistrict(StaffActionViewModel staffAction, DistrictViewModel district)
    {
        base.SetDistrict(staffAction, district);
        // Same order as in SetStaff: base first, then the expected amount is recomputed for the
        // new district.
        UpdateExpectedFunds((RaiseFundsViewModel)staffAction);
    }

    public override void Clear(StaffActionViewModel staffAction)
    {
        // The expected amount is only recomputed when staff or district is set, so it is zeroed
        // here as well, or a cleared action would still carry the old figure.
        base.Clear(staffAction);
        ((RaiseFundsViewModel)staffAction).ExpectedFundsRaised = 0;
    }

    // The expected amount is raised as shown, and the district has that much less left to give.
    public virtual void DoRaiseFunds(RaiseFundsViewModel raiseFunds)
    {
        CandidateViewModel candidate = raiseFunds.Staff.ParentCandidate;
        // This is the figure stored by the last SetStaff or SetDistrict, already clamped by
        // ComputeExpectedFunds to the funds available at that moment.
        int amount = raiseFunds.ExpectedFundsRaised;
        candidate.Money = candidate.Money + amount;
        candidate.RaiseFundsAmount = candidate.RaiseFundsAmount + amount;
        // Funds are looked up per candidate identifier, so each candidate draws on its own funds
        // in the district.
        FundsViewModel funds = raiseFunds.District.FindFunds(candidate.Identifier);
        ExecuteCommand(funds.Use, amount);
        // The donors of the district have given all they had.
        if (amount > 0 && funds.Available == 0)
        {
            // The amount > 0 test means a raise of zero in a district that was already empty does
            // not post the notice a second time.
            var notification = (FundsDepletedNotificationViewModel)GameManager.Container.Resolve<FundsDepletedNotificationController>().Create();
            notification.DistrictId = raiseFunds.District.Identifier;
            notification.CandidateId = candidate.Identifier;
            ExecuteCommand(GameManager.Container.Resolve<NotificationCenterController>().NotificationCenter.AddFundDepletedNotification, notification);
        }
        // The staff member's action is used up last, after the money, funds and notice are
        // settled.
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, raiseFunds.Staff);
    }

    // A base amount and more for each supporter, raised or lowered by the Funds patron's effect and the bonuses, never more than the district has left.
    public static int ComputeExpectedFunds(FundsViewModel funds, int reputation, int relationship, float bonus)
    {
        // Example: if the patron effect were 0.25 and the bonus 0.25, the rate is 1.5; a negative
        // total makes the result negative, and the clamp then turns it into zero.
        float rate = 1 + PatronViewModel.ResolveRaiseFundsEffect(relationship) + bonus;
        // With reputation 2000: (1000 + 2000 * 0.5) * 1.5 = 3000; the int cast drops any fraction.
        int expected = (int)((BASE_FUNDS + reputation * FUNDS_PER_SUPPORTER) * rate);
        // If the district has only 1500 left for this candidate, 3000 becomes 1500.
        return UnityEngine.Mathf.Clamp(expected, 0, funds.Available);
    }

    public static int ComputeExpectedFunds(DistrictViewModel district, CandidateViewModel candidate)
    {
        // Passing no staff leaves staff bonuses out, so only the candidate's own bonuses count.
        return ComputeExpectedFunds(district, candidate, null);
    }

    public static int ResolveFundsAvailable(DistrictViewModel district, CandidateViewModel candidate)
    {
        return district.FindFunds(candidate.Identifier).Available;
    }

    public static int ResolveFundsLimit(DistrictViewModel district, CandidateViewModel candidate)
    {
        return district.FindFunds(candidate.Identifier).Limit;
    }

    private static int ComputeExpectedFunds(DistrictViewModel district, CandidateViewModel candidate, StaffViewModel staff)
    {
        // Rates of the RAISE_FUNDS_RESULT type from the candidate and, when given, the staff
        // member are summed into one bonus.
        float bonus = CandidateBonusController.GetTotalBonusRate(candidate.Bonuses, Game.CandidateBonusType.RAISE_FUNDS_RESULT);
        if (staff != null)
        {
            bonus += CandidateBonusController.GetTotalBonusRate(staff.Bonuses, Game.CandidateBonusType.RAISE_FUNDS_RESULT);
        }
        // The relationship used is the one between this candidate and the district's patron of
        // type Funds.
        int relationship = district.FindPatronByType(PatronType.Funds).FindRelationship(candidate.Identifier).Value;
        return ComputeExpectedFunds(district.FindFunds(candidate.Identifier), district.FindReputation(candidate.Identifier).Value, relationship, bonus);
    }

    private static void UpdateExpectedFunds(RaiseFundsViewModel raiseFunds)
    {
        // While the player is still choosing, either side may be unset; the stored amount then
        // stays as it was.
        if (raiseFunds.Staff == null || raiseFunds.District == null)
        {
            return;
        }
        // The staff member is passed so its bonuses count, unlike the public two-argument
        // overload.
        raiseFunds.ExpectedFundsRaised = ComputeExpectedFunds(raiseFunds.District, raiseFunds.Staff.ParentCandidate, raiseFunds.Staff);
    }
    #endregion

    #region Constants

    /// <summary>
    /// Raised whatever the reputation, before the rate is applied.
    /// </summary>
    private const int BASE_FUNDS = 1000;
    /// <summary>
    /// Half a unit per supporter: 2000 supporters add 1000.
    /// </summary>
    private const float FUNDS_PER_SUPPORTER = 0.5f;
    #endregion
}
