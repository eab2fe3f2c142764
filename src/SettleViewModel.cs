/// <summary>
/// Adds a budget and a count of scandals settled to the staff action's view model, both
/// P&lt;int&gt; created in Bind. It also adds two commands, SetBudget (taking the amount) and
/// DoSettle, which WireCommands binds to the SettleController.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class SettleViewModel : StaffActionViewModel
{
    
    #region Properties
    
    public P<int> _BudgetProperty;

    public P<int> _ScandalsSettledProperty;
    #endregion
    
    #region Constructors
    
    public SettleViewModel(SettleController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    /// <summary>
    /// The amount withdrawn from the candidate when DoSettle runs; Clear resets it to 0.
    /// </summary>
    public virtual int Budget
    {
        get { return this._BudgetProperty.Value; }
        set { this._BudgetProperty.Value = value; }
    }
    
    public virtual int ScandalsSettled
    {
        get { return this._ScandalsSettledProperty.Value; }
        set { this._ScandalsSettledProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<SettleViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSender<SettleViewModel> DoSettle { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._BudgetProperty = new P<int>(this, "Budget");
        this._ScandalsSettledProperty = new P<int>(this, "ScandalsSettled");
    }

    protected override void WireCommands(Controller controller)
    {
        // base.WireCommands binds the inherited staff action commands first; the cast then throws
        // unless the controller is a SettleController.
        base.WireCommands(controller);
        var settle = (SettleController)controller;
        this.SetBudget = new CommandWithSenderAndArgument<SettleViewModel, int>(this, settle.SetBudget);
        this.DoSettle = new CommandWithSender<SettleViewModel>(this, settle.DoSettle);
    }
    #endregion
}
