/// <summary>
/// A staff action with a bindable budget and two commands, one setting the budget and one carrying
/// out the distraction. Bind creates the budget property. WireCommands points both commands at the
/// controller's methods of the same name, with this view model as the sender.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class DistractVotersViewModel : StaffActionViewModel
{
    
    #region Properties
    
    public P<int> _BudgetProperty;
    #endregion
    
    #region Constructors
    
    public DistractVotersViewModel(DistractVotersController controller, bool initialize = true) : 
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
    
    public virtual CommandWithSenderAndArgument<DistractVotersViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSender<DistractVotersViewModel> DoDistractVoters { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._BudgetProperty = new P<int>(this, "Budget");
    }

    /// <summary>
    /// The cast expects a DistractVotersController; any other controller throws here.
    /// </summary>
    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        var distractVoters = (DistractVotersController)controller;
        this.SetBudget = new CommandWithSenderAndArgument<DistractVotersViewModel, int>(this, distractVoters.SetBudget);
        this.DoDistractVoters = new CommandWithSender<DistractVotersViewModel>(this, distractVoters.DoDistractVoters);
    }
    #endregion
}
