/// <summary>
/// Carries the figures of one exposed scandal for display: district and candidate ids, scandal
/// level, relationship and reputation penalties, and the previous reputation. Each figure is held
/// in a P&lt;T&gt; that Bind creates under its accessor's name. It has no commands;
/// ScandalController.Penalize fills it, and the notification views read it.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ScandalNotificationViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _DistrictIdProperty;

    public P<string> _CandidateIdProperty;

    public P<int> _ScandalLevelProperty;

    public P<int> _RelationshipPenaltyProperty;

    public P<int> _ReputationPenaltyProperty;

    public P<int> _PreviousReputationProperty;
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// The controller's CreateEmpty passes false for initialize when it builds an empty instance.
    /// </summary>
    public ScandalNotificationViewModel(ScandalNotificationController controller, bool initialize = true) : 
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
    
    public virtual int ScandalLevel
    {
        get { return this._ScandalLevelProperty.Value; }
        set { this._ScandalLevelProperty.Value = value; }
    }
    
    public virtual int RelationshipPenalty
    {
        get { return this._RelationshipPenaltyProperty.Value; }
        set { this._RelationshipPenaltyProperty.Value = value; }
    }
    
    public virtual int ReputationPenalty
    {
        get { return this._ReputationPenaltyProperty.Value; }
        set { this._ReputationPenaltyProperty.Value = value; }
    }
    
    public virtual int PreviousReputation
    {
        get { return this._PreviousReputationProperty.Value; }
        set { this._PreviousReputationProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        // base.Bind runs before the six properties are created; the accessors dereference these
        // fields, so reading or writing any of them works only after Bind.
        base.Bind();

        this._DistrictIdProperty = new P<string>(this, "DistrictId");
        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._ScandalLevelProperty = new P<int>(this, "ScandalLevel");
        this._RelationshipPenaltyProperty = new P<int>(this, "RelationshipPenalty");
        this._ReputationPenaltyProperty = new P<int>(this, "ReputationPenalty");
        this._PreviousReputationProperty = new P<int>(this, "PreviousReputation");
    }
    #endregion
}
