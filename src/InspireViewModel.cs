/// <summary>
/// Model of an inspire action: a budget on top of the staff action model, plus SetBudget and
/// DoInspire commands that WireCommands binds to the InspireController methods of the same names.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class InspireViewModel : StaffActionViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Null until Bind assigns it; Budget reads and writes its Value, which the controller sets to
    /// PRICE on SetDistrict and to 0 on Clear.
    /// </summary>
    public P<int> _BudgetProperty;
    #endregion
    
    #region Constructors
    
    public InspireViewModel(InspireController controller, bool initialize = true) : 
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
    
    public virtual CommandWithSenderAndArgument<InspireViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSender<InspireViewModel> DoInspire { get; set; }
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
        // A controller of any other type throws InvalidCastException here.
        var inspire = (InspireController)controller;
        this.SetBudget = new CommandWithSenderAndArgument<InspireViewModel, int>(this, inspire.SetBudget);
        this.DoInspire = new CommandWithSender<InspireViewModel>(this, inspire.DoInspire);
    }
    #endregion
}
