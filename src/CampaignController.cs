/// <summary>
/// Prices a rally on one district concern and carries it out. Each setter reruns UpdateEffect,
/// which needs staff, district and concern set before it computes the chance and the effect range.
/// DoCampaign charges the candidate, rolls against the chance, moves the concern's value within
/// 0..100, records the last updated concern and spends the staff action. Clear empties every field
/// before a new rally is set up.
/// </summary>
public class CampaignController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new CampaignViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    // A successful rally moves the concern by an effect within the range, up when pro and down when against, within 0..100.
    public virtual void DoCampaign(CampaignViewModel campaign)
    {
        CandidateViewModel candidate = campaign.Staff.ParentCandidate;
        // The concern is looked up by the name stored in Concern.
        ConcernViewModel concern = campaign.District.FindConcern(campaign.Concern);
        candidate.Withdraw(campaign.Budget);
        // An integer roll of 0..99, so a chance of 100 or more always succeeds.
        campaign.Successful = UnityEngine.Random.Range(0, 100) < campaign.Chance;
        int effect = campaign.Successful ? UnityEngine.Random.Range(campaign.MinEffect, campaign.MaxEffect + 1) : 0;
        campaign.ConcernChange = campaign.Pro ? effect : -effect;
        // The old value is kept before the change, so CampaignView can show the clamped
        // difference.
        concern.PreviousValue = concern.Value;
        // For example, a concern at 95 moved by +10 is clamped to 100, so the real change is 5,
        // not ConcernChange.
        concern.Value = UnityEngine.Mathf.Clamp(concern.Value + campaign.ConcernChange, 0, MAX_CONCERN_VALUE);
        campaign.District.LastUpdatedConcern = concern.Name;
        ExecuteCommand(candidate.ParentCandidatesManager.ConsumeAction, campaign.Staff);
    }

    public virtual void SetBudget(CampaignViewModel campaign, int arg)
    {
        campaign.Budget = arg;
        UpdateEffect(campaign);
    }

    public virtual void SetStaff(CampaignViewModel campaign, StaffViewModel arg)
    {
        campaign.Staff = arg;
        UpdateEffect(campaign);
    }

    public virtual void SetDistrict(CampaignViewModel campaign, DistrictViewModel arg)
    {
        campaign.District = arg;
        UpdateEffect(campaign);
    }

    public virtual void SetPro(CampaignViewModel campaign, bool arg)
    {
        campaign.Pro = arg;
        UpdateEffect(campaign);
    }

    public virtual void SetConcern(CampaignViewModel campaign, string arg)
    {
        campaign.Concern = arg;
        UpdateEffect(campaign);
    }

    public virtual void Clear(CampaignViewModel campaign)
    {
        campaign.Staff = null;
        campaign.District = null;
        campaign.Concern = null;
        campaign.Budget = 0;
        campaign.Chance = 0;
        campaign.Successful = false;
        campaign.ConcernChange = 0;
        campaign.MinEffect = 0;
        campaign.MaxEffect = 0;
    }

    // The budget buys points of the concern, more with the candidate's rally bonuses for it; the Popularity patron's liking raises the chance.
    private static void UpdateEffect(CampaignViewModel campaign)
    {
        if (campaign.Staff == null || campaign.District == null || campaign.Concern == null)
        {
            // Until all three are set, chance and range keep their earlier values, which Clear
            // zeroes.
            return;
        }
        CandidateViewModel candidate = campaign.Staff.ParentCandidate;
        ConcernViewModel concern = campaign.District.FindConcern(campaign.Concern);
        float rate = 1;
        foreach (CandidateBonusViewModel bonus in candidate.Bonuses)
        {
            // Only bonuses of either rally type whose ConcernName matches this concern add their
            // BonusRate.
            if ((bonus.Type == Game.CandidateBonusType.RALLY_RESULT.Name || bonus.Type == Game.CandidateBonusType.RALLY_RESULT_GLOBAL.Name) && bonus.Data.GetParameter("ConcernName") == concern.Name)
            {
                rate += bonus.Data.GetParameterAsFloat("BonusRate");
            }
        }
        // The room is the distance to the bound the rally pushes toward: at value 70, a pro rally
        // has room 30 and a rally against has room 70.
        int room = campaign.Pro ? MAX_CONCERN_VALUE - concern.Value : concern.Value;
        // A budget of 1000 buys 1000 / 200 = 5 points; at rate 1.5 that is 7.5, cut to 7, then
        // limited by the room. Max(0, rate) stops negative bonuses from making the effect
        // negative.
        int effect = System.Math.Min(room, (int)(campaign.Budget / PRICE_PER_POINT * UnityEngine.Mathf.Max(0, rate)));
        int relationship = campaign.District.FindPatronByType(PatronType.Popularity).FindRelationship(candidate.Identifier).Value;
        // The chance is 50 plus half the Popularity patron's relationship, in integer division: a
        // relationship of 41 gives 70.
        campaign.Chance = campaign.Budget > 0 ? BASE_CHANCE + relationship / 2 : 0;
        // Integer halving, so an effect of 7 gives a range of 3 to 7.
        campaign.MinEffect = effect / 2;
        campaign.MaxEffect = effect;
    }
    #endregion

    #region Constants

    private const int MAX_CONCERN_VALUE = 100;
    private const float PRICE_PER_POINT = 200;
    private const int BASE_CHANCE = 50;
    #endregion
}
