/// <summary>
/// The data of one district acquisition notification: the district and candidate ids, both sides'
/// reputations after the change, whether the candidate won or lost, and whether the change
/// concerned full ownership or bailiwick. Each value sits in a bindable property created in Bind,
/// and the accessors read and write through it.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class DistrictAcquisitionNotificationViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _DistrictIdProperty;

    public P<string> _CandidateIdProperty;

    /// <summary>
    /// The value after the change, not the previous one.
    /// </summary>
    public P<int> _CandidateReputationProperty;

    public P<int> _OpponentReputationProperty;

    /// <summary>
    /// True when the candidate's reputation rose; NotifyAcquisition sets it from the reputation
    /// change, not from the ownership test.
    /// </summary>
    public P<bool> _WonProperty;

    /// <summary>
    /// False for a bailiwick change; the details view picks its text id from this and Won.
    /// </summary>
    public P<bool> _FullyOwnedChangedProperty;
    #endregion
    
    #region Constructors
    
    public DistrictAcquisitionNotificationViewModel(DistrictAcquisitionNotificationController controller, bool initialize = true) : 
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
    
    public virtual int CandidateReputation
    {
        get { return this._CandidateReputationProperty.Value; }
        set { this._CandidateReputationProperty.Value = value; }
    }
    
    public virtual int OpponentReputation
    {
        get { return this._OpponentReputationProperty.Value; }
        set { this._OpponentReputationProperty.Value = value; }
    }
    
    public virtual bool Won
    {
        get { return this._WonProperty.Value; }
        set { this._WonProperty.Value = value; }
    }
    
    public virtual bool FullyOwnedChanged
    {
        get { return this._FullyOwnedChangedProperty.Value; }
        set { this._FullyOwnedChangedProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._DistrictIdProperty = new P<string>(this, "DistrictId");
        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._CandidateReputationProperty = new P<int>(this, "CandidateReputation");
        this._OpponentReputationProperty = new P<int>(this, "OpponentReputation");
        this._WonProperty = new P<bool>(this, "Won");
        this._FullyOwnedChangedProperty = new P<bool>(this, "FullyOwnedChanged");
    }
    #endregion
}
