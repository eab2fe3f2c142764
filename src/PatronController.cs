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
        RelationshipViewModel changed = patron.FindRelationship(arg.CandidateId);
        int value = UnityEngine.Mathf.Clamp(changed.Value + arg.Change, 0, Game.KapitanRelationshipDisplay.MAX_KAPITAN_RELATIONSHIP);
        foreach (RelationshipViewModel relationship in patron.Relationships)
        {
            relationship.PreviousValue = relationship.Value;
            relationship.Value = relationship == changed ? value : Game.KapitanRelationshipDisplay.MAX_KAPITAN_RELATIONSHIP - value;
        }
    }
    #endregion
}
