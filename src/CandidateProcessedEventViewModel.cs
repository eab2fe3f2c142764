/// <summary>
/// Carries one observable string, CandidateId, created in Bind; reading or writing it before Bind
/// throws, since the field is still null.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class CandidateProcessedEventViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _CandidateIdProperty;
    #endregion
    
    #region Constructors
    
    public CandidateProcessedEventViewModel(CandidateProcessedEventController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    /// <summary>
    /// Set and read through the P&lt;string&gt; that Bind assigns.
    /// </summary>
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

        this._CandidateIdProperty = new P<string>(this, "CandidateId");
    }
    #endregion
}
