/// <summary>
/// Holds a relationship value together with a candidate name and the value before, each in a field
/// that Bind creates and the accessors read and write.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class KapitanRelationshipViewModel : ViewModel
{
    
    #region Properties
    
    public P<int> _ValueProperty;

    public P<string> _CandidateNameProperty;

    /// <summary>
    /// Paired with Value, but the difference is not stored: 35 now and 20 before gives 15 only when
    /// computed.
    /// </summary>
    public P<int> _PreviousValueProperty;
    #endregion
    
    #region Constructors
    
    public KapitanRelationshipViewModel(KapitanRelationshipController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual int Value
    {
        get { return this._ValueProperty.Value; }
        set { this._ValueProperty.Value = value; }
    }
    
    public virtual string CandidateName
    {
        get { return this._CandidateNameProperty.Value; }
        set { this._CandidateNameProperty.Value = value; }
    }
    
    public virtual int PreviousValue
    {
        get { return this._PreviousValueProperty.Value; }
        set { this._PreviousValueProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // The accessors throw NullReferenceException if used before these fields are created.
        this._ValueProperty = new P<int>(this, "Value");
        this._CandidateNameProperty = new P<string>(this, "CandidateName");
        this._PreviousValueProperty = new P<int>(this, "PreviousValue");
    }
    #endregion
}
