/// <summary>
/// Holds a terrorize action's budget, target staff and turn count as bound properties on top of the
/// staff action fields. It exposes four commands that forward to TerrorizeController with this view
/// model as sender. Bind must run before the accessors are used, and WireCommands ties each command
/// to its controller method.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class TerrorizeViewModel : StaffActionViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Zero after Clear, and the amount DoTerrorize withdraws.
    /// </summary>
    public P<int> _BudgetProperty;

    public P<StaffViewModel> _TargetStaffProperty;

    public P<int> _NumberOfTurnsProperty;
    #endregion
    
    #region Constructors
    
    public TerrorizeViewModel(TerrorizeController controller, bool initialize = true) : 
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
    
    public virtual int NumberOfTurns
    {
        get { return this._NumberOfTurnsProperty.Value; }
        set { this._NumberOfTurnsProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<TerrorizeViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSenderAndArgument<TerrorizeViewModel, StaffViewModel> SetTargetStaff { get; set; }

    public virtual CommandWithSenderAndArgument<TerrorizeViewModel, int> SetNumberOfTurns { get; set; }

    public virtual CommandWithSender<TerrorizeViewModel> DoTerrorize { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // The property fields stay null until these lines run, so reading Budget, TargetStaff or
        // NumberOfTurns earlier throws NullReferenceException.
        this._BudgetProperty = new P<int>(this, "Budget");
        this._TargetStaffProperty = new P<StaffViewModel>(this, "TargetStaff");
        this._NumberOfTurnsProperty = new P<int>(this, "NumberOfTurns");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // Any controller other than a TerrorizeController makes this cast throw
        // InvalidCastException.
        var terrorize = (TerrorizeController)controller;
        this.SetBudget = new CommandWithSenderAndArgument<TerrorizeViewModel, int>(this, terrorize.SetBudget);
        this.SetTargetStaff = new CommandWithSenderAndArgument<TerrorizeViewModel, StaffViewModel>(this, terrorize.SetTargetStaff);
        this.SetNumberOfTurns = new CommandWithSenderAndArgument<TerrorizeViewModel, int>(this, terrorize.SetNumberOfTurns);
        // DoTerrorize takes no argument and works from the values already set through the other
        // three commands.
        this.DoTerrorize = new CommandWithSender<TerrorizeViewModel>(this, terrorize.DoTerrorize);
    }
    #endregion
}
