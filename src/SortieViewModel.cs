/// <summary>
/// Holds one sortie's state as named property wrappers: the staff member and district involved, a
/// concern string, a budget, logistics, a success flag, and a reputation change with separate
/// minimum and maximum values. It also exposes six commands that go to SortieController. Bind
/// creates every wrapper, and the accessors read and write through those wrappers, so they can only
/// be used after Bind has run. WireCommands then binds each command to a controller method, with
/// this view model as sender.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class SortieViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Bind creates each P field below with this view model and a name equal to its accessor's
    /// name; the field is null until then.
    /// </summary>
    public P<StaffViewModel> _StaffProperty;

    public P<DistrictViewModel> _DistrictProperty;

    public P<string> _ConcernProperty;

    public P<int> _BudgetProperty;

    public P<bool> _SuccessfulProperty;

    public P<int> _ReputationChangeProperty;

    /// <summary>
    /// The minimum and maximum are stored independently, and nothing in this class keeps them
    /// ordered or ties them to ReputationChange.
    /// </summary>
    public P<int> _MinReputationChangeProperty;

    public P<int> _MaxReputationChangeProperty;

    public P<int> _LogisticsProperty;
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// Passes the controller and the initialize flag unchanged to the base constructor; the body
    /// adds nothing.
    /// </summary>
    public SortieViewModel(SortieController controller, bool initialize = true) : 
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
    
    public virtual string Concern
    {
        get { return this._ConcernProperty.Value; }
        set { this._ConcernProperty.Value = value; }
    }
    
    public virtual int Budget
    {
        get { return this._BudgetProperty.Value; }
        set { this._BudgetProperty.Value = value; }
    }
    
    public virtual bool Successful
    {
        get { return this._SuccessfulProperty.Value; }
        set { this._SuccessfulProperty.Value = value; }
    }
    
    public virtual int ReputationChange
    {
        get { return this._ReputationChangeProperty.Value; }
        set { this._ReputationChangeProperty.Value = value; }
    }
    
    public virtual int MinReputationChange
    {
        get { return this._MinReputationChangeProperty.Value; }
        set { this._MinReputationChangeProperty.Value = value; }
    }
    
    public virtual int MaxReputationChange
    {
        get { return this._MaxReputationChangeProperty.Value; }
        set { this._MaxReputationChangeProperty.Value = value; }
    }
    
    public virtual int Logistics
    {
        get { return this._LogisticsProperty.Value; }
        set { this._LogisticsProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Each command is null until WireCommands assigns it. SetStaff through SetBudget carry one
    /// argument each, while DoSortie and Clear carry only the sender.
    /// </summary>
    public virtual CommandWithSenderAndArgument<SortieViewModel, StaffViewModel> SetStaff { get; set; }

    public virtual CommandWithSenderAndArgument<SortieViewModel, DistrictViewModel> SetDistrict { get; set; }

    public virtual CommandWithSenderAndArgument<SortieViewModel, string> SetConcern { get; set; }

    public virtual CommandWithSenderAndArgument<SortieViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSender<SortieViewModel> DoSortie { get; set; }

    public virtual CommandWithSender<SortieViewModel> Clear { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        // Base binding runs first and the wrappers below are created only after it returns, so the
        // accessors cannot be read from within base.Bind.
        base.Bind();

        this._StaffProperty = new P<StaffViewModel>(this, "Staff");
        this._DistrictProperty = new P<DistrictViewModel>(this, "District");
        this._ConcernProperty = new P<string>(this, "Concern");
        this._BudgetProperty = new P<int>(this, "Budget");
        this._SuccessfulProperty = new P<bool>(this, "Successful");
        this._ReputationChangeProperty = new P<int>(this, "ReputationChange");
        this._MinReputationChangeProperty = new P<int>(this, "MinReputationChange");
        this._MaxReputationChangeProperty = new P<int>(this, "MaxReputationChange");
        this._LogisticsProperty = new P<int>(this, "Logistics");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException if the view model was built with any controller
        // other than SortieController, since every command needs that controller's methods.
        var sortie = (SortieController)controller;
        this.SetStaff = new CommandWithSenderAndArgument<SortieViewModel, StaffViewModel>(this, sortie.SetStaff);
        this.SetDistrict = new CommandWithSenderAndArgument<SortieViewModel, DistrictViewModel>(this, sortie.SetDistrict);
        this.SetConcern = new CommandWithSenderAndArgument<SortieViewModel, string>(this, sortie.SetConcern);
        this.SetBudget = new CommandWithSenderAndArgument<SortieViewModel, int>(this, sortie.SetBudget);
        // DoSortie and Clear take nothing beyond the sender, so they use the single-parameter
        // command type.
        this.DoSortie = new CommandWithSender<SortieViewModel>(this, sortie.DoSortie);
        this.Clear = new CommandWithSender<SortieViewModel>(this, sortie.Clear);
    }
    #endregion
}
