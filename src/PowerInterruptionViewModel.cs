/// <summary>
/// Extends the staff action view model with a budget, a protected-voter count and a saved
/// percentage, plus two commands. Bind adds the three wrappers after base.Bind. WireCommands, after
/// the base commands are wired, points SetBudget (which carries an int) and DoPowerInterruption at
/// the same-named PowerInterruptionController methods, with this view model as the sender.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class PowerInterruptionViewModel : StaffActionViewModel
{
    
    #region Properties
    
    public P<int> _BudgetProperty;

    public P<int> _ProtectedVotersProperty;

    public P<float> _SavedPercentageProperty;
    #endregion
    
    #region Constructors
    
    public PowerInterruptionViewModel(PowerInterruptionController controller, bool initialize = true) : 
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
    
    public virtual int ProtectedVoters
    {
        get { return this._ProtectedVotersProperty.Value; }
        set { this._ProtectedVotersProperty.Value = value; }
    }
    
    public virtual float SavedPercentage
    {
        get { return this._SavedPercentageProperty.Value; }
        set { this._SavedPercentageProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// The int argument is passed on to the controller's SetBudget; the Budget property changes
    /// only if that method sets it.
    /// </summary>
    public virtual CommandWithSenderAndArgument<PowerInterruptionViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSender<PowerInterruptionViewModel> DoPowerInterruption { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._BudgetProperty = new P<int>(this, "Budget");
        this._ProtectedVotersProperty = new P<int>(this, "ProtectedVoters");
        this._SavedPercentageProperty = new P<float>(this, "SavedPercentage");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException for any controller that is not a
        // PowerInterruptionController, so this view model needs one in order to wire its commands.
        var powerInterruption = (PowerInterruptionController)controller;
        this.SetBudget = new CommandWithSenderAndArgument<PowerInterruptionViewModel, int>(this, powerInterruption.SetBudget);
        this.DoPowerInterruption = new CommandWithSender<PowerInterruptionViewModel>(this, powerInterruption.DoPowerInterruption);
    }
    #endregion
}
