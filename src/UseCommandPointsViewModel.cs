/// <summary>
/// Holds the staff member a command point use applies to. Its two commands forward to
/// UseCommandPointsController: SetStaff stores the staff and DoUseCommandPoints spends the points
/// for them.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class UseCommandPointsViewModel : ViewModel
{
    
    #region Properties
    
    public P<StaffViewModel> _StaffProperty;
    #endregion
    
    #region Constructors
    
    public UseCommandPointsViewModel(UseCommandPointsController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual StaffViewModel Staff
    {
        get { return this._StaffProperty.Value; }
        set { this._StaffProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<UseCommandPointsViewModel, StaffViewModel> SetStaff { get; set; }

    public virtual CommandWithSender<UseCommandPointsViewModel> DoUseCommandPoints { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // Staff reads this field, so it throws NullReferenceException before Bind has run.
        this._StaffProperty = new P<StaffViewModel>(this, "Staff");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // A controller of any other type makes this cast throw InvalidCastException.
        var useCommandPoints = (UseCommandPointsController)controller;
        this.SetStaff = new CommandWithSenderAndArgument<UseCommandPointsViewModel, StaffViewModel>(this, useCommandPoints.SetStaff);
        // DoUseCommandPoints reads Staff, so SetStaff has to be issued before it.
        this.DoUseCommandPoints = new CommandWithSender<UseCommandPointsViewModel>(this, useCommandPoints.DoUseCommandPoints);
    }
    #endregion
}
