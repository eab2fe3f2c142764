/// <summary>
/// Holds the state of one people power action on top of the staff action base: a budget, the voter
/// range the chosen points allow, and the voters actually won. All of these are observable
/// properties that Bind creates. WireCommands binds SetBudget, SetLogistics and DoPeoplePower to
/// PeoplePowerController's methods, so the view's commands reach the controller with this model as
/// sender. Logistics, Staff and District belong to the base.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class PeoplePowerViewModel : StaffActionViewModel
{
    
    #region Properties
    
    /// <summary>
    /// DoPeoplePower withdraws this amount from the candidate, and Clear sets it back to zero.
    /// </summary>
    public P<int> _BudgetProperty;

    /// <summary>
    /// Stays zero until DoPeoplePower rolls it; the view then reports it in the reputation result.
    /// </summary>
    public P<int> _ReputationChangeProperty;

    /// <summary>
    /// SetLogistics sets this bound and the next one together, at 10 and 30 per point, and
    /// DoPeoplePower rolls between them inclusive.
    /// </summary>
    public P<int> _MinReputationChangeProperty;

    public P<int> _MaxReputationChangeProperty;
    #endregion
    
    #region Constructors
    
    public PeoplePowerViewModel(PeoplePowerController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual int Budget
    {
        get { return this._BudgetProperty.Value; }
        set { this._BudgetProperty.Value = value; }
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
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<PeoplePowerViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSenderAndArgument<PeoplePowerViewModel, int> SetLogistics { get; set; }

    public virtual CommandWithSender<PeoplePowerViewModel> DoPeoplePower { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._BudgetProperty = new P<int>(this, "Budget");
        this._ReputationChangeProperty = new P<int>(this, "ReputationChange");
        this._MinReputationChangeProperty = new P<int>(this, "MinReputationChange");
        this._MaxReputationChangeProperty = new P<int>(this, "MaxReputationChange");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        var peoplePower = (PeoplePowerController)controller;
        this.SetBudget = new CommandWithSenderAndArgument<PeoplePowerViewModel, int>(this, peoplePower.SetBudget);
        this.SetLogistics = new CommandWithSenderAndArgument<PeoplePowerViewModel, int>(this, peoplePower.SetLogistics);
        this.DoPeoplePower = new CommandWithSender<PeoplePowerViewModel>(this, peoplePower.DoPeoplePower);
    }
    #endregion
}
