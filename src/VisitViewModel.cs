/// <summary>
/// Holds a candidate id and an integer count as bound properties, with no commands; Bind creates
/// them, and the accessors throw NullReferenceException if used earlier.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class VisitViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _CandidateIdProperty;

    public P<int> _CountProperty;
    #endregion
    
    #region Constructors
    
    public VisitViewModel(VisitController controller, bool initialize = true) : 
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
    
    public virtual int Count
    {
        get { return this._CountProperty.Value; }
        set { this._CountProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._CountProperty = new P<int>(this, "Count");
    }
    #endregion
}
