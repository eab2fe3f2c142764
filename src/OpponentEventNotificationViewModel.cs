/// <summary>
/// Holds the two identifiers an opponent-event notification needs, a candidate's and a district's,
/// as observable properties. The view resolves them to view models to build its text. Bind creates
/// both properties, and until it has run the accessors have no property to read through.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class OpponentEventNotificationViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _CandidateIdProperty;

    public P<string> _DistrictIdProperty;
    #endregion
    
    #region Constructors
    
    public OpponentEventNotificationViewModel(OpponentEventNotificationController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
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
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._DistrictIdProperty = new P<string>(this, "DistrictId");
    }
    #endregion
}
