/// <summary>
/// State of a report staff action: the budget and the reputation change, plus the DoReport command,
/// which WireCommands binds to the controller with this view model as sender.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ReportViewModel : StaffActionViewModel
{
    
    #region Properties
    
    public P<int> _BudgetProperty;

    /// <summary>
    /// DoReport writes here the number of voters the opponent lost, and Clear sets it back to zero.
    /// </summary>
    public P<int> _ReputationChangeProperty;
    #endregion
    
    #region Constructors
    
    public ReportViewModel(ReportController controller, bool initialize = true) : 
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
    #endregion
    
    #region Commands
    
    public virtual CommandWithSender<ReportViewModel> DoReport { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // Both fields are created here, and the accessors depend on them.
        this._BudgetProperty = new P<int>(this, "Budget");
        this._ReputationChangeProperty = new P<int>(this, "ReputationChange");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast requires the controller passed in to be a ReportController.
        var report = (ReportController)controller;
        this.DoReport = new CommandWithSender<ReportViewModel>(this, report.DoReport);
    }
    #endregion
}
