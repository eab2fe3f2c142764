/// <summary>
/// Holds a reference to the model center and a collection of vote tallies, with AddTally and Reset
/// commands that forward to WeekendReportController. Bind creates the property and the collection,
/// and WireCommands ties the commands to the controller.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class WeekendReportViewModel : ViewModel
{
    
    #region Properties
    
    public P<ModelCenterViewModel> _ModelCenterProperty;

    /// <summary>
    /// TallyList exposes this collection through a getter only, so the controller changes its
    /// contents rather than replace it.
    /// </summary>
    public ModelCollection<VoteTallyViewModel> _TallyListProperty;
    #endregion
    
    #region Constructors
    
    public WeekendReportViewModel(WeekendReportController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual ModelCenterViewModel ModelCenter
    {
        get { return this._ModelCenterProperty.Value; }
        set { this._ModelCenterProperty.Value = value; }
    }
    
    public virtual ModelCollection<VoteTallyViewModel> TallyList
    {
        get { return this._TallyListProperty; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<WeekendReportViewModel, VoteTallyViewModel> AddTally { get; set; }

    public virtual CommandWithSender<WeekendReportViewModel> Reset { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._ModelCenterProperty = new P<ModelCenterViewModel>(this, "ModelCenter");
        this._TallyListProperty = new ModelCollection<VoteTallyViewModel>(this, "TallyList");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // Any other controller type makes this cast throw InvalidCastException.
        var weekendReport = (WeekendReportController)controller;
        this.AddTally = new CommandWithSenderAndArgument<WeekendReportViewModel, VoteTallyViewModel>(this, weekendReport.AddTally);
        // Reset takes no argument and clears every tally at once.
        this.Reset = new CommandWithSender<WeekendReportViewModel>(this, weekendReport.Reset);
    }
    #endregion
}
