/// <summary>
/// Holds the expel action's budget and target staff member on top of the shared staff-action state.
/// Bind creates the two P wrappers that the accessors read and write. WireCommands routes
/// SetTargetStaff and DoExpel to the methods of the same name on an ExpelController, with this
/// view-model as sender.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ExpelViewModel : StaffActionViewModel
{
    
    #region Properties
    
    /// <summary>
    /// The price that ExpelController.SetDistrict puts here is what DoExpel withdraws.
    /// </summary>
    public P<int> _BudgetProperty;

    /// <summary>
    /// This is null after Clear, and stays null until SetTargetStaff runs, which the view does
    /// right before DoExpel.
    /// </summary>
    public P<StaffViewModel> _TargetStaffProperty;
    #endregion
    
    #region Constructors
    
    public ExpelViewModel(ExpelController controller, bool initialize = true) : 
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
    
    public virtual StaffViewModel TargetStaff
    {
        get { return this._TargetStaffProperty.Value; }
        set { this._TargetStaffProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// The argument passes unchanged to ExpelController.SetTargetStaff, which only stores it.
    /// </summary>
    public virtual CommandWithSenderAndArgument<ExpelViewModel, StaffViewModel> SetTargetStaff { get; set; }

    public virtual CommandWithSender<ExpelViewModel> DoExpel { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._BudgetProperty = new P<int>(this, "Budget");
        this._TargetStaffProperty = new P<StaffViewModel>(this, "TargetStaff");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws an InvalidCastException for any other kind of controller.
        var expel = (ExpelController)controller;
        this.SetTargetStaff = new CommandWithSenderAndArgument<ExpelViewModel, StaffViewModel>(this, expel.SetTargetStaff);
        this.DoExpel = new CommandWithSender<ExpelViewModel>(this, expel.DoExpel);
    }
    #endregion
}
