/// <summary>
/// Holds one blockade order as observable properties and commands. Bind creates each property under
/// its name, and WireCommands points each command at the BlockadeController method of the same
/// name, so views change the order through commands while the controller writes the properties.
/// Budget is derived from NumberOfTurns by the controller. Logistics has a property and an accessor
/// but no command here.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class BlockadeViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// The accessors below read these fields directly, so the model must be bound before any of
    /// them is used.
    /// </summary>
    public P<StaffViewModel> _StaffProperty;

    public P<DistrictViewModel> _DistrictProperty;

    public P<int> _BudgetProperty;

    public P<int> _NumberOfTurnsProperty;

    public P<int> _LogisticsProperty;
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// BlockadeController.CreateEmpty builds the model with initialize set to false.
    /// </summary>
    public BlockadeViewModel(BlockadeController controller, bool initialize = true) : 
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
    
    public virtual DistrictViewModel District
    {
        get { return this._DistrictProperty.Value; }
        set { this._DistrictProperty.Value = value; }
    }
    
    /// <summary>
    /// Both SetBudget and SetNumberOfTurns write this value, and whichever runs later wins.
    /// </summary>
    public virtual int Budget
    {
        get { return this._BudgetProperty.Value; }
        set { this._BudgetProperty.Value = value; }
    }
    
    /// <summary>
    /// The view keeps this within 1..5, and Clear sets it to 0.
    /// </summary>
    public virtual int NumberOfTurns
    {
        get { return this._NumberOfTurnsProperty.Value; }
        set { this._NumberOfTurnsProperty.Value = value; }
    }
    
    public virtual int Logistics
    {
        get { return this._LogisticsProperty.Value; }
        set { this._LogisticsProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<BlockadeViewModel, StaffViewModel> SetStaff { get; set; }

    public virtual CommandWithSenderAndArgument<BlockadeViewModel, DistrictViewModel> SetDistrict { get; set; }

    public virtual CommandWithSenderAndArgument<BlockadeViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSenderAndArgument<BlockadeViewModel, int> SetNumberOfTurns { get; set; }

    public virtual CommandWithSender<BlockadeViewModel> Clear { get; set; }

    /// <summary>
    /// DoBlockade reads Staff's candidate, District, Budget and NumberOfTurns, so all of them must
    /// be set before it runs.
    /// </summary>
    public virtual CommandWithSender<BlockadeViewModel> DoBlockade { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._StaffProperty = new P<StaffViewModel>(this, "Staff");
        this._DistrictProperty = new P<DistrictViewModel>(this, "District");
        this._BudgetProperty = new P<int>(this, "Budget");
        this._NumberOfTurnsProperty = new P<int>(this, "NumberOfTurns");
        this._LogisticsProperty = new P<int>(this, "Logistics");
    }

    /// <summary>
    /// The cast throws an InvalidCastException for any controller that is not a BlockadeController.
    /// </summary>
    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        var blockade = (BlockadeController)controller;
        this.SetStaff = new CommandWithSenderAndArgument<BlockadeViewModel, StaffViewModel>(this, blockade.SetStaff);
        this.SetDistrict = new CommandWithSenderAndArgument<BlockadeViewModel, DistrictViewModel>(this, blockade.SetDistrict);
        this.SetBudget = new CommandWithSenderAndArgument<BlockadeViewModel, int>(this, blockade.SetBudget);
        this.SetNumberOfTurns = new CommandWithSenderAndArgument<BlockadeViewModel, int>(this, blockade.SetNumberOfTurns);
        this.Clear = new CommandWithSender<BlockadeViewModel>(this, blockade.Clear);
        this.DoBlockade = new CommandWithSender<BlockadeViewModel>(this, blockade.DoBlockade);
    }
    #endregion
}
