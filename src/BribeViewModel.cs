/// <summary>
/// Holds one bribe as observable properties and commands. Bind creates each property under its
/// name, and WireCommands points each command at the BribeController method of the same name.
/// Staff, District and Budget are inputs. Chance and the reputation range are derived by the
/// controller whenever an input changes, and Successful and ReputationChange are filled in only by
/// DoBribe. Logistics has a property and an accessor but no command here.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class BribeViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// The accessors read these fields directly, so the model must be bound before any of them is
    /// used.
    /// </summary>
    public P<StaffViewModel> _StaffProperty;

    public P<DistrictViewModel> _DistrictProperty;

    public P<int> _BudgetProperty;

    /// <summary>
    /// A percentage compared against a roll of 0..99; 0 whenever the budget is 0.
    /// </summary>
    public P<int> _ChanceProperty;

    /// <summary>
    /// Written only by DoBribe and reset by Clear; BribeView reads it to choose the result message.
    /// </summary>
    public P<bool> _SuccessfulProperty;

    /// <summary>
    /// The number of voters actually won, drawn between the minimum and the maximum on success and
    /// 0 on refusal.
    /// </summary>
    public P<int> _ReputationChangeProperty;

    /// <summary>
    /// Half of the voters the budget could buy, by integer division; the maximum is the full count.
    /// </summary>
    public P<int> _MinReputationChangeProperty;

    public P<int> _MaxReputationChangeProperty;

    public P<int> _LogisticsProperty;
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// BribeController.CreateEmpty builds the model with initialize set to false.
    /// </summary>
    public BribeViewModel(BribeController controller, bool initialize = true) : 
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
    
    public virtual DistrictViewModel District
    {
        get { return this._DistrictProperty.Value; }
        set { this._DistrictProperty.Value = value; }
    }
    
    public virtual int Budget
    {
        get { return this._BudgetProperty.Value; }
        set { this._BudgetProperty.Value = value; }
    }
    
    public virtual int Chance
    {
        get { return this._ChanceProperty.Value; }
        set { this._ChanceProperty.Value = value; }
    }
    
    public virtual bool Successful
    {
        get { return this._SuccessfulProperty.Value; }
        set { this._SuccessfulProperty.Value = value; }
    }
    
    public virtual int ReputationChange
    {
        get { return this._ReputationChangeProperty.Value; }
        set { this._ReputationChangeProperty.Value = value; }
    }
    
    public virtual int MinReputationChange
    {
        get { return this._MinReputationChangeProperty.Value; }
        set { this._MinReputationChangeProperty.Value = value; }
    }
    
    public virtual int MaxReputationChange
    {
        get { return this._MaxReputationChangeProperty.Value; }
        set { this._MaxReputationChangeProperty.Value = value; }
    }
    
    /// <summary>
    /// The controller shown neither reads nor writes this value.
    /// </summary>
    public virtual int Logistics
    {
        get { return this._LogisticsProperty.Value; }
        set { this._LogisticsProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<BribeViewModel, StaffViewModel> SetStaff { get; set; }

    public virtual CommandWithSenderAndArgument<BribeViewModel, DistrictViewModel> SetDistrict { get; set; }

    public virtual CommandWithSenderAndArgument<BribeViewModel, int> SetBudget { get; set; }

    /// <summary>
    /// DoBribe reads Staff's candidate, District, Budget, Chance and the reputation range, so those
    /// must be set first.
    /// </summary>
    public virtual CommandWithSender<BribeViewModel> DoBribe { get; set; }

    public virtual CommandWithSender<BribeViewModel> Clear { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._StaffProperty = new P<StaffViewModel>(this, "Staff");
        this._DistrictProperty = new P<DistrictViewModel>(this, "District");
        this._BudgetProperty = new P<int>(this, "Budget");
        this._ChanceProperty = new P<int>(this, "Chance");
        this._SuccessfulProperty = new P<bool>(this, "Successful");
        this._ReputationChangeProperty = new P<int>(this, "ReputationChange");
        this._MinReputationChangeProperty = new P<int>(this, "MinReputationChange");
        this._MaxReputationChangeProperty = new P<int>(this, "MaxReputationChange");
        this._LogisticsProperty = new P<int>(this, "Logistics");
    }

    /// <summary>
    /// The cast throws an InvalidCastException for any controller that is not a BribeController.
    /// </summary>
    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        var bribe = (BribeController)controller;
        this.SetStaff = new CommandWithSenderAndArgument<BribeViewModel, StaffViewModel>(this, bribe.SetStaff);
        this.SetDistrict = new CommandWithSenderAndArgument<BribeViewModel, DistrictViewModel>(this, bribe.SetDistrict);
        this.SetBudget = new CommandWithSenderAndArgument<BribeViewModel, int>(this, bribe.SetBudget);
        this.DoBribe = new CommandWithSender<BribeViewModel>(this, bribe.DoBribe);
        this.Clear = new CommandWithSender<BribeViewModel>(this, bribe.Clear);
    }
    #endregion
}
