/// <summary>
/// Holds two integer figures, Candidate1 and Candidate2, for a district's issue platform strength.
/// Both accessors go through P&lt;int&gt; fields that stay null until Bind creates them, so Bind
/// must run before any read or write.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class DistrictIssuePlatformStrengthViewModel : ViewModel
{
    
    #region Properties
    
    public P<int> _Candidate1Property;

    public P<int> _Candidate2Property;
    #endregion
    
    #region Constructors
    
    public DistrictIssuePlatformStrengthViewModel(DistrictIssuePlatformStrengthController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual int Candidate1
    {
        get { return this._Candidate1Property.Value; }
        set { this._Candidate1Property.Value = value; }
    }
    
    public virtual int Candidate2
    {
        get { return this._Candidate2Property.Value; }
        set { this._Candidate2Property.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    /// <summary>
    /// Each call builds new property objects, so running Bind a second time drops any values set
    /// before it.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        this._Candidate1Property = new P<int>(this, "Candidate1");
        this._Candidate2Property = new P<int>(this, "Candidate2");
    }
    #endregion
}
