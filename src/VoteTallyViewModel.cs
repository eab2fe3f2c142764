/// <summary>
/// Holds three integer counts, Candidate1, Candidate2 and Undecided, as bound properties with no
/// commands; WeekendReportViewModel gathers these tallies in its TallyList.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class VoteTallyViewModel : ViewModel
{
    
    #region Properties
    
    public P<int> _Candidate1Property;

    public P<int> _Candidate2Property;

    public P<int> _UndecidedProperty;
    #endregion
    
    #region Constructors
    
    public VoteTallyViewModel(VoteTallyController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }

    /// <summary>
    /// Unlike the constructor above, this one passes no controller to the base.
    /// </summary>
    public VoteTallyViewModel()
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
    
    public virtual int Undecided
    {
        get { return this._UndecidedProperty.Value; }
        set { this._UndecidedProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._Candidate1Property = new P<int>(this, "Candidate1");
        this._Candidate2Property = new P<int>(this, "Candidate2");
        // All three fields are created here, so the accessors throw NullReferenceException until
        // Bind has run.
        this._UndecidedProperty = new P<int>(this, "Undecided");
    }
    #endregion
}
