/// <summary>
/// Model of an investigate action: on top of the staff action model it holds the price as Budget
/// and whether the last run exposed a scandal. WireCommands binds its SetBudget and DoInvestigate
/// commands to the InvestigateController methods of the same names.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class InvestigateViewModel : StaffActionViewModel
{
    
    #region Properties
    
    public P<int> _BudgetProperty;

    /// <summary>
    /// Written by InvestigateController.DoInvestigate and reset by its Clear; the view reads it
    /// after the run to pick the result text.
    /// </summary>
    public P<bool> _ExposedProperty;
    #endregion
    
    #region Constructors
    
    public InvestigateViewModel(InvestigateController controller, bool initialize = true) : 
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
    
    public virtual bool Exposed
    {
        get { return this._ExposedProperty.Value; }
        set { this._ExposedProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<InvestigateViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSender<InvestigateViewModel> DoInvestigate { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._BudgetProperty = new P<int>(this, "Budget");
        this._ExposedProperty = new P<bool>(this, "Exposed");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // Throws InvalidCastException for any controller that is not an InvestigateController.
        var investigate = (InvestigateController)controller;
        this.SetBudget = new CommandWithSenderAndArgument<InvestigateViewModel, int>(this, investigate.SetBudget);
        this.DoInvestigate = new CommandWithSender<InvestigateViewModel>(this, investigate.DoInvestigate);
    }
    #endregion
}
