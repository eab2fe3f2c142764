/// <summary>
/// A game event records an action id and a candidate id as observable properties. Both accessors
/// read fields that Bind creates, so they work only after Bind has run.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class GameEventViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _IdProperty;

    public P<string> _CandidateIdProperty;
    #endregion
    
    #region Constructors
    
    public GameEventViewModel(GameEventController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string Id
    {
        get { return this._IdProperty.Value; }
        set { this._IdProperty.Value = value; }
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

        // Each property is registered under the name of its accessor.
        this._IdProperty = new P<string>(this, "Id");
        this._CandidateIdProperty = new P<string>(this, "CandidateId");
    }
    #endregion
}
