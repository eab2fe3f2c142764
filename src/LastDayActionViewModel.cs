/// <summary>
/// One candidate's last day entry for a district: the candidate name, the action type, a budget and
/// the district name, plus a Ready command that WireCommands binds to
/// LastDayActionController.Ready.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class LastDayActionViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// LastDaySettingsController.TallyVotes sets this to the leader's name, or to an empty string
    /// on a tie, which LastDayDistrictView reads to pick between its leading and tied texts.
    /// </summary>
    public P<string> _CandidateNameProperty;

    /// <summary>
    /// LastDayActionType declares only None.
    /// </summary>
    public P<LastDayActionType> _TypeProperty;

    public P<int> _BudgetProperty;

    /// <summary>
    /// Filled from the district's localized name in TallyVotes.
    /// </summary>
    public P<string> _DistrictNameProperty;
    #endregion
    
    #region Constructors
    
    public LastDayActionViewModel(LastDayActionController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string CandidateName
    {
        get { return this._CandidateNameProperty.Value; }
        set { this._CandidateNameProperty.Value = value; }
    }
    
    public virtual LastDayActionType Type
    {
        get { return this._TypeProperty.Value; }
        set { this._TypeProperty.Value = value; }
    }
    
    public virtual int Budget
    {
        get { return this._BudgetProperty.Value; }
        set { this._BudgetProperty.Value = value; }
    }
    
    public virtual string DistrictName
    {
        get { return this._DistrictNameProperty.Value; }
        set { this._DistrictNameProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSender<LastDayActionViewModel> Ready { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._CandidateNameProperty = new P<string>(this, "CandidateName");
        this._TypeProperty = new P<LastDayActionType>(this, "Type");
        this._BudgetProperty = new P<int>(this, "Budget");
        this._DistrictNameProperty = new P<string>(this, "DistrictName");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // Throws InvalidCastException for any other controller type.
        var lastDayAction = (LastDayActionController)controller;
        this.Ready = new CommandWithSender<LastDayActionViewModel>(this, lastDayAction.Ready);
    }
    #endregion
}
