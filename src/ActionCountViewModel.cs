/// <summary>
/// Holds an observable pair: a candidate id and an integer count. Bind creates both P&lt;&gt;
/// fields. Before Bind has run those fields are null, so both accessors throw
/// NullReferenceException on get or set.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ActionCountViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _CandidateIdProperty;

    public P<int> _ValueProperty;
    #endregion
    
    #region Constructors
    
    public ActionCountViewModel(ActionCountController controller, bool initialize = true) : 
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
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._ValueProperty = new P<int>(this, "Value");
    }
    #endregion
}
