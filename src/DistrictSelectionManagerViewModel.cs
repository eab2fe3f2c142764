/// <summary>
/// Holds the selected district and the model center, and exposes select, clear and show-info
/// commands that forward to DistrictSelectionManagerController. Bind creates the two property
/// objects; WireCommands casts the controller it is given and binds each command to the controller
/// method of the same name, with this view model as sender. Views read SelectedDistrict and reach
/// the candidates through ModelCenter.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class DistrictSelectionManagerViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Null when nothing is selected, including after ClearSelectedDistrict.
    /// </summary>
    public P<DistrictViewModel> _SelectedDistrictProperty;

    public P<ModelCenterViewModel> _ModelCenterProperty;
    #endregion
    
    #region Constructors
    
    public DistrictSelectionManagerViewModel(DistrictSelectionManagerController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual DistrictViewModel SelectedDistrict
    {
        get { return this._SelectedDistrictProperty.Value; }
        set { this._SelectedDistrictProperty.Value = value; }
    }
    
    public virtual ModelCenterViewModel ModelCenter
    {
        get { return this._ModelCenterProperty.Value; }
        set { this._ModelCenterProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Each command is null until WireCommands assigns it.
    /// </summary>
    public virtual CommandWithSenderAndArgument<DistrictSelectionManagerViewModel, DistrictViewModel> SelectDistrict { get; set; }

    public virtual CommandWithSender<DistrictSelectionManagerViewModel> ClearSelectedDistrict { get; set; }

    public virtual CommandWithSender<DistrictSelectionManagerViewModel> ShowDistrictInfo { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._SelectedDistrictProperty = new P<DistrictViewModel>(this, "SelectedDistrict");
        this._ModelCenterProperty = new P<ModelCenterViewModel>(this, "ModelCenter");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException if a controller of another type is passed.
        var districtSelectionManager = (DistrictSelectionManagerController)controller;
        // This command also carries the DistrictViewModel to select into the controller call.
        this.SelectDistrict = new CommandWithSenderAndArgument<DistrictSelectionManagerViewModel, DistrictViewModel>(this, districtSelectionManager.SelectDistrict);
        this.ClearSelectedDistrict = new CommandWithSender<DistrictSelectionManagerViewModel>(this, districtSelectionManager.ClearSelectedDistrict);
        this.ShowDistrictInfo = new CommandWithSender<DistrictSelectionManagerViewModel>(this, districtSelectionManager.ShowDistrictInfo);
    }
    #endregion
}
