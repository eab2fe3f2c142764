/// <summary>
/// Holds the fabricate action's budget on top of the shared staff-action state. Bind creates the
/// budget's P wrapper, which the accessor reads and writes. WireCommands routes SetBudget and
/// DoFabricate to the methods of the same name on a FabricateController, with this view-model as
/// sender.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class FabricateViewModel : StaffActionViewModel
{
    
    #region Properties
    
    /// <summary>
    /// This stays null until Bind runs, and the Budget accessor depends on it.
    /// </summary>
    public P<int> _BudgetProperty;
    #endregion
    
    #region Constructors
    
    public FabricateViewModel(FabricateController controller, bool initialize = true) : 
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
    #endregion
    
    #region Commands
    
    /// <summary>
    /// The int argument is stored as the budget without any change.
    /// </summary>
    public virtual CommandWithSenderAndArgument<FabricateViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSender<FabricateViewModel> DoFabricate { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._BudgetProperty = new P<int>(this, "Budget");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws an InvalidCastException for any other kind of controller.
        var fabricate = (FabricateController)controller;
        this.SetBudget = new CommandWithSenderAndArgument<FabricateViewModel, int>(this, fabricate.SetBudget);
        this.DoFabricate = new CommandWithSender<FabricateViewModel>(this, fabricate.DoFabricate);
    }
    #endregion
}
