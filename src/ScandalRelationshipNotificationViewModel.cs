/// <summary>
/// Holds a patron identifier, a previous value and a penalty for a relationship notification, each
/// as a P&lt;T&gt; created in Bind under its accessor's name; it has no commands.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ScandalRelationshipNotificationViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _PatronIdentifierProperty;

    public P<int> _PreviousValueProperty;

    public P<int> _PenaltyProperty;
    #endregion
    
    #region Constructors
    
    public ScandalRelationshipNotificationViewModel(ScandalRelationshipNotificationController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string PatronIdentifier
    {
        get { return this._PatronIdentifierProperty.Value; }
        set { this._PatronIdentifierProperty.Value = value; }
    }
    
    public virtual int PreviousValue
    {
        get { return this._PreviousValueProperty.Value; }
        set { this._PreviousValueProperty.Value = value; }
    }
    
    public virtual int Penalty
    {
        get { return this._PenaltyProperty.Value; }
        set { this._PenaltyProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        // The three properties are created after base.Bind, and the accessors read these fields,
        // so they work only once Bind has run.
        base.Bind();

        this._PatronIdentifierProperty = new P<string>(this, "PatronIdentifier");
        this._PreviousValueProperty = new P<int>(this, "PreviousValue");
        this._PenaltyProperty = new P<int>(this, "Penalty");
    }
    #endregion
}
