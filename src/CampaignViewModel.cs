/// <summary>
/// Holds one campaign's state as observable values and exposes commands that forward to a
/// CampaignController. Bind creates one P&lt;T&gt; per value, each named after its accessor. The
/// accessors read and write through those fields, so any accessor used before Bind hits a null
/// field and throws. WireCommands builds each command with this view model as sender and the
/// matching controller method as handler. The staff, district, budget, pro and concern values are
/// set only through those handlers, and Clear is forwarded to the controller as well.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class CampaignViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Every P&lt;T&gt; field below stays null until Bind assigns it, and the accessors dereference
    /// it without a check.
    /// </summary>
    public P<StaffViewModel> _StaffProperty;

    public P<DistrictViewModel> _DistrictProperty;

    public P<bool> _ProProperty;

    public P<string> _ConcernProperty;

    public P<int> _BudgetProperty;

    public P<int> _ChanceProperty;

    public P<bool> _SuccessfulProperty;

    public P<int> _ConcernChangeProperty;

    public P<int> _MinEffectProperty;

    public P<int> _MaxEffectProperty;

    public P<int> _LogisticsProperty;
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// The controller and the initialize flag go straight to the base view model; the commands are
    /// attached later, in WireCommands.
    /// </summary>
    public CampaignViewModel(CampaignController controller, bool initialize = true) : 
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
    
    public virtual bool Pro
    {
        get { return this._ProProperty.Value; }
        set { this._ProProperty.Value = value; }
    }
    
    public virtual string Concern
    {
        get { return this._ConcernProperty.Value; }
        set { this._ConcernProperty.Value = value; }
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
    
    public virtual int ConcernChange
    {
        get { return this._ConcernChangeProperty.Value; }
        set { this._ConcernChangeProperty.Value = value; }
    }
    
    public virtual int MinEffect
    {
        get { return this._MinEffectProperty.Value; }
        set { this._MinEffectProperty.Value = value; }
    }
    
    public virtual int MaxEffect
    {
        get { return this._MaxEffectProperty.Value; }
        set { this._MaxEffectProperty.Value = value; }
    }
    
    public virtual int Logistics
    {
        get { return this._LogisticsProperty.Value; }
        set { this._LogisticsProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Command properties stay null until WireCommands fills them; code that runs before wiring
    /// gets no handler.
    /// </summary>
    public virtual CommandWithSender<CampaignViewModel> DoCampaign { get; set; }

    /// <summary>
    /// Sends this view model as sender and the int argument to CampaignController.SetBudget; the
    /// other Set commands pair their argument type with a controller method in the same way.
    /// </summary>
    public virtual CommandWithSenderAndArgument<CampaignViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSenderAndArgument<CampaignViewModel, StaffViewModel> SetStaff { get; set; }

    public virtual CommandWithSenderAndArgument<CampaignViewModel, DistrictViewModel> SetDistrict { get; set; }

    public virtual CommandWithSenderAndArgument<CampaignViewModel, bool> SetPro { get; set; }

    public virtual CommandWithSenderAndArgument<CampaignViewModel, string> SetConcern { get; set; }

    public virtual CommandWithSender<CampaignViewModel> Clear { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    /// <summary>
    /// base.Bind runs first, then each observable value is created with the same name its accessor
    /// uses.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        // The name strings must match the accessor names, since they are the only link from a P<T>
        // back to its property.
        this._StaffProperty = new P<StaffViewModel>(this, "Staff");
        this._DistrictProperty = new P<DistrictViewModel>(this, "District");
        this._ProProperty = new P<bool>(this, "Pro");
        this._ConcernProperty = new P<string>(this, "Concern");
        this._BudgetProperty = new P<int>(this, "Budget");
        this._ChanceProperty = new P<int>(this, "Chance");
        this._SuccessfulProperty = new P<bool>(this, "Successful");
        this._ConcernChangeProperty = new P<int>(this, "ConcernChange");
        this._MinEffectProperty = new P<int>(this, "MinEffect");
        this._MaxEffectProperty = new P<int>(this, "MaxEffect");
        this._LogisticsProperty = new P<int>(this, "Logistics");
    }

    /// <summary>
    /// The base wiring runs before this class adds its own commands.
    /// </summary>
    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException when the controller is not a CampaignController, so
        // the controller this view model is wired with must be of that type.
        var campaign = (CampaignController)controller;
        // Each command keeps a delegate to the controller instance, so every campaign command runs
        // on that same controller.
        this.DoCampaign = new CommandWithSender<CampaignViewModel>(this, campaign.DoCampaign);
        this.SetBudget = new CommandWithSenderAndArgument<CampaignViewModel, int>(this, campaign.SetBudget);
        this.SetStaff = new CommandWithSenderAndArgument<CampaignViewModel, StaffViewModel>(this, campaign.SetStaff);
        this.SetDistrict = new CommandWithSenderAndArgument<CampaignViewModel, DistrictViewModel>(this, campaign.SetDistrict);
        this.SetPro = new CommandWithSenderAndArgument<CampaignViewModel, bool>(this, campaign.SetPro);
        this.SetConcern = new CommandWithSenderAndArgument<CampaignViewModel, string>(this, campaign.SetConcern);
        this.Clear = new CommandWithSender<CampaignViewModel>(this, campaign.Clear);
    }
    #endregion
}
