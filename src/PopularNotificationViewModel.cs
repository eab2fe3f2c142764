/// <summary>
/// Holds one popular notification: the district and candidate it concerns, stored as identifier
/// strings, an integer PreviousReputation, and a collection of relationship notifications. The
/// opener view turns DistrictId and CandidateId into view models when it builds its tooltip. Bind
/// creates every wrapper and the collection, so the accessors work only after Bind has run.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class PopularNotificationViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _DistrictIdProperty;

    public P<string> _CandidateIdProperty;

    public P<int> _PreviousReputationProperty;

    public ModelCollection<PopularRelationshipNotificationViewModel> _RelationshipsProperty;
    #endregion
    
    #region Constructors
    
    public PopularNotificationViewModel(PopularNotificationController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string DistrictId
    {
        get { return this._DistrictIdProperty.Value; }
        set { this._DistrictIdProperty.Value = value; }
    }
    
    public virtual string CandidateId
    {
        get { return this._CandidateIdProperty.Value; }
        set { this._CandidateIdProperty.Value = value; }
    }
    
    public virtual int PreviousReputation
    {
        get { return this._PreviousReputationProperty.Value; }
        set { this._PreviousReputationProperty.Value = value; }
    }
    
    /// <summary>
    /// There is no setter, so callers change the contents of the collection created in Bind rather
    /// than replacing the collection.
    /// </summary>
    public virtual ModelCollection<PopularRelationshipNotificationViewModel> Relationships
    {
        get { return this._RelationshipsProperty; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._DistrictIdProperty = new P<string>(this, "DistrictId");
        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._PreviousReputationProperty = new P<int>(this, "PreviousReputation");
        this._RelationshipsProperty = new ModelCollection<PopularRelationshipNotificationViewModel>(this, "Relationships");
    }
    #endregion
}
