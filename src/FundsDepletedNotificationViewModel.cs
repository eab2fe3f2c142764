/// <summary>
/// Holds a funds-depleted notification's district id and candidate id as strings. Bind creates the
/// two P wrappers that the accessors read and write. It defines no commands and does not override
/// WireCommands.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class FundsDepletedNotificationViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Both id wrappers are null until Bind runs.
    /// </summary>
    public P<string> _DistrictIdProperty;

    public P<string> _CandidateIdProperty;
    #endregion
    
    #region Constructors
    
    public FundsDepletedNotificationViewModel(FundsDepletedNotificationController controller, bool initialize = true) : 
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
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // Each name matches the accessor that exposes the wrapper.
        this._DistrictIdProperty = new P<string>(this, "DistrictId");
        this._CandidateIdProperty = new P<string>(this, "CandidateId");
    }
    #endregion
}
