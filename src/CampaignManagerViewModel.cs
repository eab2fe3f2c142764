/// <summary>
/// Holds the campaign's shared state: the day count, the human and AI candidates, the total days,
/// the tutorial flag and the campaign state machine. Bind creates each property and the state
/// machine, and WireCommands points each command at the CampaignManagerControllerBase method of the
/// same name. DayCount is read as the days remaining: IsLastDay and IsElectionDay test it against 1
/// and 0, and CampaignManagerView reacts to its changes.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class CampaignManagerViewModel : ViewModel
{
    
    #region Properties
    
    public P<int> _DayCountProperty;

    public P<CandidateViewModel> _HumanProperty;

    public P<CandidateViewModel> _AIProperty;

    public P<int> _TotalDaysProperty;

    public P<bool> _IsTutorialModeProperty;

    /// <summary>
    /// Unlike the other fields, this is the state machine itself rather than a P wrapper, and it is
    /// created in Bind.
    /// </summary>
    public CampaignStateMachine _CampaignStateProperty;
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// CampaignManagerControllerBase.CreateEmpty builds the model with initialize set to false.
    /// </summary>
    public CampaignManagerViewModel(CampaignManagerControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual int DayCount
    {
        get { return this._DayCountProperty.Value; }
        set { this._DayCountProperty.Value = value; }
    }
    
    public virtual CandidateViewModel Human
    {
        get { return this._HumanProperty.Value; }
        set { this._HumanProperty.Value = value; }
    }
    
    public virtual CandidateViewModel AI
    {
        get { return this._AIProperty.Value; }
        set { this._AIProperty.Value = value; }
    }
    
    public virtual int TotalDays
    {
        get { return this._TotalDaysProperty.Value; }
        set { this._TotalDaysProperty.Value = value; }
    }
    
    public virtual bool IsTutorialMode
    {
        get { return this._IsTutorialModeProperty.Value; }
        set { this._IsTutorialModeProperty.Value = value; }
    }
    
    /// <summary>
    /// There is no setter, so the state changes only through the machine's own transitions.
    /// </summary>
    public virtual CampaignStateMachine CampaignState
    {
        get { return this._CampaignStateProperty; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSender<CampaignManagerViewModel> EndDay { get; set; }

    public virtual CommandWithSender<CampaignManagerViewModel> GoToLastDay { get; set; }

    public virtual CommandWithSender<CampaignManagerViewModel> Reset { get; set; }

    public virtual CommandWithSenderAndArgument<CampaignManagerViewModel, bool> SetTutorialMode { get; set; }

    public virtual CommandWithSenderAndArgument<CampaignManagerViewModel, int> SetCampaignDays { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._DayCountProperty = new P<int>(this, "DayCount");
        this._HumanProperty = new P<CandidateViewModel>(this, "Human");
        this._AIProperty = new P<CandidateViewModel>(this, "AI");
        this._TotalDaysProperty = new P<int>(this, "TotalDays");
        this._IsTutorialModeProperty = new P<bool>(this, "IsTutorialMode");
        this._CampaignStateProperty = new CampaignStateMachine(this, "CampaignState");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws an InvalidCastException for any controller that does not derive from
        // CampaignManagerControllerBase.
        var campaignManager = (CampaignManagerControllerBase)controller;
        this.EndDay = new CommandWithSender<CampaignManagerViewModel>(this, campaignManager.EndDay);
        this.GoToLastDay = new CommandWithSender<CampaignManagerViewModel>(this, campaignManager.GoToLastDay);
        this.Reset = new CommandWithSender<CampaignManagerViewModel>(this, campaignManager.Reset);
        this.SetTutorialMode = new CommandWithSenderAndArgument<CampaignManagerViewModel, bool>(this, campaignManager.SetTutorialMode);
        this.SetCampaignDays = new CommandWithSenderAndArgument<CampaignManagerViewModel, int>(this, campaignManager.SetCampaignDays);
    }
    #endregion
    
    #region Methods
    
    // With one day left, the campaign is on its last day; with none, on election day.
    public bool IsLastDay
    {
        get { return DayCount == 1; }
    }

    public bool IsElectionDay
    {
        // Less than or equal, so a count that skips past zero still reads as election day.
        get { return DayCount <= 0; }
    }
    #endregion
}
