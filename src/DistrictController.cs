/// <summary>
/// Counts blockades down at turn end and raises the notifications that follow a change in a
/// candidate's voters in a district. The two Process methods compare the candidate's previous
/// reputation with the current values of both sides. When the lead changes hands or the district's
/// ownership changes, they create a notification view model from the container and pass it to the
/// notification center through a command.
/// </summary>
public class DistrictController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new DistrictViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void Prepare(DistrictViewModel district)
    {
    }

    // A blockade runs down on its candidate's turns and lifts when they are over.
    public virtual void ResetOnEndTurn(DistrictViewModel district, CandidateViewModel candidate)
    {
        // A count of 1 drops to 0 and clears both Blocked and BlockedBy; a count already at 0 or
        // below also clears at the next such turn end.
        if (district.IsBlockadedBy(candidate.Identifier))
        {
            district.BlockedCount = district.BlockedCount - 1;
            if (district.BlockedCount <= 0)
            {
                district.Blocked = false;
                district.BlockedBy = null;
            }
        }
    }

    public virtual void Clear(DistrictViewModel district)
    {
    }

    // After the candidate's voters changed: whoever newly has more voters than the other takes the lead, and the district becoming or ceasing to be the candidate's bailiwick is an acquisition won or lost.
    public virtual void ProcessAcquisition(DistrictViewModel district, string arg)
    {
        ReputationViewModel reputation = district.FindReputation(arg);
        ReputationViewModel opponent = district.FindReputation(district.ParentDistrictsManager.ParentModelCenter.CandidatesManager.FindCandidate(arg).Opponent.Identifier);
        // The candidate overtakes: with a previous value of 40, an opponent at 45 and a new value
        // of 50, the candidate is notified as leading, with 40 as its previous reputation.
        if (reputation.PreviousValue <= opponent.Value && reputation.Value > opponent.Value)
        {
            NotifyLeading(district, reputation.CandidateId, reputation.PreviousValue);
        }
        else if (opponent.Value <= reputation.PreviousValue && opponent.Value > reputation.Value)
        {
            // The opponent leads because the candidate fell, for example from 50 to 40 against 45.
            // The opponent's value is unchanged, so it stands as its previous reputation.
            NotifyLeading(district, opponent.CandidateId, opponent.Value);
        }
        // Population >> 1 is half the population, rounded down. Since >= binds tighter than !=,
        // this compares bailiwick status before the change, taken from PreviousValue, with
        // IsBailiwick now; a mismatch means the district was gained or lost. Example: with
        // population 100, a previous value of 40 and a bailiwick now, 40 >= 50 is false against
        // true, so a notification follows.
        if (reputation.PreviousValue >= (district.Population >> 1) != district.IsBailiwick(arg))
        {
            NotifyAcquisition(district, reputation, opponent, false);
        }
    }

    public virtual void ProcessFullyOwnedAcquisition(DistrictViewModel district, string arg)
    {
        ReputationViewModel reputation = district.FindReputation(arg);
        // The same test for full ownership: having held the whole population before is compared
        // with IsFullyOwned now. With population 80, a previous value of 80 and no full ownership
        // now, a notification follows.
        if (reputation.PreviousValue >= district.Population != district.IsFullyOwned(arg))
        {
            NotifyAcquisition(district, reputation, district.FindReputation(district.ParentDistrictsManager.ParentModelCenter.CandidatesManager.FindCandidate(arg).Opponent.Identifier), true);
        }
    }

    private void NotifyLeading(DistrictViewModel district, string candidateId, int previousReputation)
    {
        var notification = (LeadingNotificationViewModel)GameManager.Container.Resolve<LeadingNotificationController>().Create();
        notification.DistrictId = district.Identifier;
        notification.CandidateId = candidateId;
        notification.PreviousReputation = previousReputation;
        // The notification is added through the notification center's command rather than
        // directly.
        ExecuteCommand(GameManager.Container.Resolve<NotificationCenterController>().NotificationCenter.AddLeadingNotification, notification);
    }

    private void NotifyAcquisition(DistrictViewModel district, ReputationViewModel reputation, ReputationViewModel opponent, bool fullyOwned)
    {
        var notification = (DistrictAcquisitionNotificationViewModel)GameManager.Container.Resolve<DistrictAcquisitionNotificationController>().Create();
        notification.DistrictId = district.Identifier;
        notification.CandidateId = reputation.CandidateId;
        notification.CandidateReputation = reputation.Value;
        notification.OpponentReputation = opponent.Value;
        // Counts as won only when the reputation rose; an unchanged value counts as lost.
        notification.Won = reputation.Value > reputation.PreviousValue;
        notification.FullyOwnedChanged = fullyOwned;
        ExecuteCommand(GameManager.Container.Resolve<NotificationCenterController>().NotificationCenter.AddDistrictAcquisition, notification);
    }
    #endregion
}
