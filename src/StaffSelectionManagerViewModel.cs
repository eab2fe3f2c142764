/// <summary>
/// Holds which staff member is currently selected and exposes SelectStaff, SelectStaffSilently and
/// SelectDefaultStaff, all bound to StaffSelectionManagerController. Bind creates the SelectedStaff
/// wrapper that the accessor depends on. WireCommands binds each command, with this view model as
/// sender.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class StaffSelectionManagerViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Null means no staff member is selected; StaffSelectionManagerView passes null to
    /// ExecuteSelectStaff whenever a candidate's turn starts.
    /// </summary>
    public P<StaffViewModel> _SelectedStaffProperty;
    #endregion
    
    #region Constructors
    
    public StaffSelectionManagerViewModel(StaffSelectionManagerController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual StaffViewModel SelectedStaff
    {
        get { return this._SelectedStaffProperty.Value; }
        set { this._SelectedStaffProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<StaffSelectionManagerViewModel, StaffViewModel> SelectStaff { get; set; }

    public virtual CommandWithSenderAndArgument<StaffSelectionManagerViewModel, StaffViewModel> SelectStaffSilently { get; set; }

    /// <summary>
    /// Takes no argument, and the controller method behind it has an empty body.
    /// </summary>
    public virtual CommandWithSender<StaffSelectionManagerViewModel> SelectDefaultStaff { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._SelectedStaffProperty = new P<StaffViewModel>(this, "SelectedStaff");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException for any other controller type.
        var staffSelectionManager = (StaffSelectionManagerController)controller;
        this.SelectStaff = new CommandWithSenderAndArgument<StaffSelectionManagerViewModel, StaffViewModel>(this, staffSelectionManager.SelectStaff);
        this.SelectStaffSilently = new CommandWithSenderAndArgument<StaffSelectionManagerViewModel, StaffViewModel>(this, staffSelectionManager.SelectStaffSilently);
        this.SelectDefaultStaff = new CommandWithSender<StaffSelectionManagerViewModel>(this, staffSelectionManager.SelectDefaultStaff);
    }
    #endregion
}
