/// <summary>
/// Data for one captured-district notification: the candidate, the district, a previous reputation
/// and the relationships whose lost support it reports. Every property object is created in Bind,
/// so each accessor throws if it is used before Bind. CapturedNotificationView reads the ids and
/// the Relationships list.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class CapturedNotificationViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _CandidateIdProperty;

    public P<string> _DistrictIdProperty;

    public P<int> _PreviousReputationProperty;

    /// <summary>
    /// Each entry names a patron and the influence it had before the capture. The details view
    /// describes the entries in this order.
    /// </summary>
    public ModelCollection<CapturedRelationshipNotificationViewModel> _RelationshipsProperty;
    #endregion
    
    #region Constructors
    
    public CapturedNotificationViewModel(CapturedNotificationController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    /// <summary>
    /// Holds an id, not the model. The views resolve it with GetCandidateViewModel at display time.
    /// </summary>
    public virtual string CandidateId
    {
        get { return this._CandidateIdProperty.Value; }
        set { this._CandidateIdProperty.Value = value; }
    }
    
    public virtual string DistrictId
    {
        get { return this._DistrictIdProperty.Value; }
        set { this._DistrictIdProperty.Value = value; }
    }
    
    public virtual int PreviousReputation
    {
        get { return this._PreviousReputationProperty.Value; }
        set { this._PreviousReputationProperty.Value = value; }
    }
    
    public virtual ModelCollection<CapturedRelationshipNotificationViewModel> Relationships
    {
        get { return this._RelationshipsProperty; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._DistrictIdProperty = new P<string>(this, "DistrictId");
        this._PreviousReputationProperty = new P<int>(this, "PreviousReputation");
        this._RelationshipsProperty = new ModelCollection<CapturedRelationshipNotificationViewModel>(this, "Relationships");
    }
    #endregion
}
