/// <summary>
/// Holds a relationship value for the candidate named by CandidateId, plus a PreviousValue. It has
/// no commands, so callers write the values directly, as the setup randomizer does with Value.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class RelationshipViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _CandidateIdProperty;

    public P<int> _ValueProperty;

    public P<int> _PreviousValueProperty;
    #endregion
    
    #region Constructors
    
    public RelationshipViewModel(RelationshipController controller, bool initialize = true) : 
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
    
    public virtual int Value
    {
        get { return this._ValueProperty.Value; }
        set { this._ValueProperty.Value = value; }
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

        // All three fields are created here, and the accessors read through them.
        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._ValueProperty = new P<int>(this, "Value");
        this._PreviousValueProperty = new P<int>(this, "PreviousValue");
    }
    #endregion
}
