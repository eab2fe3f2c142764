/// <summary>
/// Groups the actions open to one staff member (move, rally, campaign, gift, raise funds and
/// bribe), each held as its own child view model, alongside the staff member they act for. Its only
/// command, SetStaff, goes to StaffActionsManagerController.SetStaff. That method stores the staff
/// member here, then forwards it through the SetStaff command of each child that is not null. Bind
/// creates all seven wrappers before any accessor can be used.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class StaffActionsManagerViewModel : ViewModel
{
    
    #region Properties
    
    public P<StaffViewModel> _StaffProperty;

    public P<MoveViewModel> _MoveProperty;

    /// <summary>
    /// Rally is typed CampaignViewModel and Campaign is typed SortieViewModel; the controller
    /// reaches each one's SetStaff command through these types.
    /// </summary>
    public P<CampaignViewModel> _RallyProperty;

    public P<SortieViewModel> _CampaignProperty;

    public P<GiftViewModel> _GiftProperty;

    public P<RaiseFundsViewModel> _RaiseFundsProperty;

    public P<BribeViewModel> _BribeProperty;
    #endregion
    
    #region Constructors
    
    public StaffActionsManagerViewModel(StaffActionsManagerController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual StaffViewModel Staff
    {
        get { return this._StaffProperty.Value; }
        set { this._StaffProperty.Value = value; }
    }
    
    public virtual MoveViewModel Move
    {
        get { return this._MoveProperty.Value; }
        set { this._MoveProperty.Value = value; }
    }
    
    public virtual CampaignViewModel Rally
    {
        get { return this._RallyProperty.Value; }
        set { this._RallyProperty.Value = value; }
    }
    
    public virtual SortieViewModel Campaign
    {
        get { return this._CampaignProperty.Value; }
        set { this._CampaignProperty.Value = value; }
    }
    
    public virtual GiftViewModel Gift
    {
        get { return this._GiftProperty.Value; }
        set { this._GiftProperty.Value = value; }
    }
    
    public virtual RaiseFundsViewModel RaiseFunds
    {
        get { return this._RaiseFundsProperty.Value; }
        set { this._RaiseFundsProperty.Value = value; }
    }
    
    public virtual BribeViewModel Bribe
    {
        get { return this._BribeProperty.Value; }
        set { this._BribeProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// A child assigned after this command has run does not receive the staff member, because the
    /// controller forwards it only to the children present at that moment.
    /// </summary>
    public virtual CommandWithSenderAndArgument<StaffActionsManagerViewModel, StaffViewModel> SetStaff { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._StaffProperty = new P<StaffViewModel>(this, "Staff");
        this._MoveProperty = new P<MoveViewModel>(this, "Move");
        this._RallyProperty = new P<CampaignViewModel>(this, "Rally");
        this._CampaignProperty = new P<SortieViewModel>(this, "Campaign");
        this._GiftProperty = new P<GiftViewModel>(this, "Gift");
        this._RaiseFundsProperty = new P<RaiseFundsViewModel>(this, "RaiseFunds");
        this._BribeProperty = new P<BribeViewModel>(this, "Bribe");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException for any other controller type.
        var staffActionsManager = (StaffActionsManagerController)controller;
        this.SetStaff = new CommandWithSenderAndArgument<StaffActionsManagerViewModel, StaffViewModel>(this, staffActionsManager.SetStaff);
    }
    #endregion
}
