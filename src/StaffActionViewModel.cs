/// <summary>
/// Holds a staff action's staff member, district and logistics count as named property wrappers. It
/// also exposes the SetStaff, SetDistrict and Clear commands, which are bound to
/// StaffActionController. Bind must run before the accessors are used, because it creates the
/// wrappers. WireCommands links each command to the controller method of the same name, with this
/// view model as sender.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class StaffActionViewModel : ViewModel
{
    
    #region Properties
    
    public P<StaffViewModel> _StaffProperty;

    public P<DistrictViewModel> _DistrictProperty;

    public P<int> _LogisticsProperty;
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// StaffActionController.CreateEmpty calls this with initialize set to false.
    /// </summary>
    public StaffActionViewModel(StaffActionController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }

    /// <summary>
    /// Protected and parameterless, so only subclasses can create an instance without a controller;
    /// the body sets nothing.
    /// </summary>
    protected StaffActionViewModel()
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual StaffViewModel Staff
    {
        get { return this._StaffProperty.Value; }
        set { this._StaffProperty.Value = value; }
    }
    
    public virtual DistrictViewModel District
    {
        get { return this._DistrictProperty.Value; }
        set { this._DistrictProperty.Value = value; }
    }
    
    public virtual int Logistics
    {
        get { return this._LogisticsProperty.Value; }
        set { this._LogisticsProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<StaffActionViewModel, StaffViewModel> SetStaff { get; set; }

    public virtual CommandWithSenderAndArgument<StaffActionViewModel, DistrictViewModel> SetDistrict { get; set; }

    public virtual CommandWithSender<StaffActionViewModel> Clear { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._StaffProperty = new P<StaffViewModel>(this, "Staff");
        this._DistrictProperty = new P<DistrictViewModel>(this, "District");
        this._LogisticsProperty = new P<int>(this, "Logistics");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // Any controller other than StaffActionController makes this cast throw
        // InvalidCastException.
        var staffAction = (StaffActionController)controller;
        this.SetStaff = new CommandWithSenderAndArgument<StaffActionViewModel, StaffViewModel>(this, staffAction.SetStaff);
        this.SetDistrict = new CommandWithSenderAndArgument<StaffActionViewModel, DistrictViewModel>(this, staffAction.SetDistrict);
        this.Clear = new CommandWithSender<StaffActionViewModel>(this, staffAction.Clear);
    }
    #endregion
}
