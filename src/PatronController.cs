/*
 * Applies a change to a patron's relationship with one candidate and turns each crossing of the
 * reputation effect into notifications. UpdateRelationship clamps the changed value, gives every
 * other relationship the remainder of the maximum, and keeps each old value as PreviousValue. Only
 * then does it call NotifyChange for each relationship. NotifyChange compares PreviousValue with
 * Value, so one update can notify both sides. For example, a candidate's 55 rising to 65 moves its
 * effect from 0 to +0.1, a favour. The rival's 45 falling to 35 moves from 0 to -0.1, a loss of
 * support.
 */
using System.Linq;

public class PatronController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new PatronViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    // Relationships run 0..100 and the two candidates' always make 100 together, so what one wins the other loses.
    public virtual void UpdateRelationship(PatronViewModel patron, UpdateRelationshipParams arg)
    {
        // The candidate must have a relationship with this patron; FindRelationship returns null
        // otherwise.
        RelationshipViewModel changed = patron.FindRelationship(arg.CandidateId);
        // With the maximum at 100, a value of 95 with a change of +10 becomes 100, and 20 with -30
        // becomes 0.
        int value = UnityEngine.Mathf.Clamp(changed.Value + arg.Change, 0, Game.KapitanRelationshipDisplay.MAX_KAPITAN_RELATIONSHIP);
        foreach (RelationshipViewModel relationship in patron.Relationships)
        {
            // Every old value is stored before any value changes, so NotifyChange sees the before
            // and after of this one update.
            relationship.PreviousValue = relationship.Value;
            // Relationships other than the changed one get the remainder: a new value of 70 leaves
            // the rival at 30.
            relationship.Value = relationship == changed ? value : Game.KapitanRelationshipDisplay.MAX_KAPITAN_RELATIONSHIP - value;
        }
        // Notifications run in a second pass, after all of the patron's values are final, because
        // the capture check reads them.
        foreach (RelationshipViewModel relationship in patron.Relationships)
        {
            NotifyChange(patron, relationship);
        }
    }

    // A patron whose effect turns in a candidate's favour makes the candidate popular (Popularity) or influential (Influence), and the district captured once every patron of it favours the candidate; one whose effect turns against the candidate costs the candidate its support.
    private void NotifyChange(PatronViewModel patron, RelationshipViewModel relationship)
    {
        // ParentDistrict must be set, since the district supplies the reputation and the other
        // patrons.
        DistrictViewModel district = patron.ParentDistrict;
        NotificationCenterViewModel center = GameManager.Container.Resolve<NotificationCenterController>().NotificationCenter;
        // The reputation is read once, before any notification is made, and becomes every
        // notification's PreviousReputation.
        int reputation = district.FindReputation(relationship.CandidateId).Value;
        // A crossing from zero or below to above zero counts as a gain. 50 is level 5 with effect
        // 0, and 61 is level 7 with +0.1, so 50 to 61 fires here. 61 to 75 does not, because the
        // effect was already positive.
        if (PatronViewModel.ResolveReputationEffect(relationship.PreviousValue) <= 0 && PatronViewModel.ResolveReputationEffect(relationship.Value) > 0)
        {
            // Popularity and Influence are tested separately. A Funds patron sends no favour
            // notification but can still complete a capture below.
            if (patron.Type == PatronType.Popularity)
            {
                var popular = (PopularNotificationViewModel)GameManager.Container.Resolve<PopularNotificationController>().Create();
                popular.DistrictId = district.Identifier;
                popular.CandidateId = relationship.CandidateId;
                popular.PreviousReputation = reputation;
                // Only this patron's relationship is attached, with its value from before the
                // update.
                var popularRelationship = (PopularRelationshipNotificationViewModel)GameManager.Container.Resolve<PopularRelationshipNotificationController>().Create();
                popularRelationship.PatronIdentifier = patron.Identifier;
                popularRelationship.PreviousInfluence = relationship.PreviousValue;
                popular.Relationships.Add(popularRelationship);
                ExecuteCommand(center.AddPopularNotification, popular);
            }
            if (patron.Type == PatronType.Influence)
            {
                var influential = (InfluentialNotificationViewModel)GameManager.Container.Resolve<InfluentialNotificationController>().Create();
                influential.DistrictId = district.Identifier;
                influential.CandidateId = relationship.CandidateId;
                influential.PreviousReputation = reputation;
                var influentialRelationship = (InfluentialRelationshipNotificationViewModel)GameManager.Container.Resolve<InfluentialRelationshipNotificationController>().Create();
                influentialRelationship.PatronIdentifier = patron.Identifier;
                influentialRelationship.PreviousInfluence = relationship.PreviousValue;
                influential.Relationships.Add(influentialRelationship);
                ExecuteCommand(center.AddInfluentialNotification, influential);
            }
            // Every patron of the district, this one included, must now give the candidate a
            // positive effect, and each must have a relationship with the candidate. This branch
            // runs only when this patron has just crossed above zero, so a capture is reported
            // when the last patron turns, not on every later change.
            if (district.Patrons.All(other => PatronViewModel.ResolveReputationEffect(other.FindRelationship(relationship.CandidateId).Value) > 0))
            {
                var captured = (CapturedNotificationViewModel)GameManager.Container.Resolve<CapturedNotificationController>().Create();
                captured.DistrictId = district.Identifier;
                captured.CandidateId = relationship.CandidateId;
                captured.PreviousReputation = reputation;
                // A capture carries one relationship per patron of the district. For patrons other
                // than this one, PreviousValue is whatever their own last update left.
                foreach (PatronViewModel other in district.Patrons)
                {
                    var capturedRelationship = (CapturedRelationshipNotificationViewModel)GameManager.Container.Resolve<CapturedRelationshipNotificationController>().Create();
                    capturedRelationship.PatronIdentifier = other.Identifier;
                    capturedRelationship.PreviousInfluence = other.FindRelationship(relationship.CandidateId).PreviousValue;
                    captured.Relationships.Add(capturedRelationship);
                }
                ExecuteCommand(center.AddCapturedNotification, captured);
            }
        }
        // Mirror test, from zero or above to below zero: 41 is level 5 with effect 0, and 39 is
        // level 4 with -0.1, so 41 to 39 fires. This branch and the one above cannot both fire,
        // since one needs a new effect above zero and the other below.
        if (PatronViewModel.ResolveReputationEffect(relationship.PreviousValue) >= 0 && PatronViewModel.ResolveReputationEffect(relationship.Value) < 0)
        {
            // A loss of support is reported for any patron type.
            var lostSupport = (LostSupportNotificationViewModel)GameManager.Container.Resolve<LostSupportNotificationController>().Create();
            lostSupport.DistrictId = district.Identifier;
            lostSupport.CandidateId = relationship.CandidateId;
            lostSupport.PreviousReputation = reputation;
            var lostRelationship = (LostSupportRelationshipNotificationViewModel)GameManager.Container.Resolve<LostSupportRelationshipNotificationController>().Create();
            lostRelationship.PatronIdentifier = patron.Identifier;
            lostRelationship.PreviousInfluence = relationship.PreviousValue;
            lostSupport.Relationships.Add(lostRelationship);
            ExecuteCommand(center.AddLostSupportNotification, lostSupport);
        }
    }
    #endregion
}
