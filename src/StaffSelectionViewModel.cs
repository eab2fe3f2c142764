/// <summary>
/// Gives staff selection access to the candidates manager, whose first candidate's staff list is
/// what the selection edits. It exposes three commands bound to StaffSelectionController.
/// SetSelectedStaff and ChangeSelectedStaff both end in the same write of a type into a slot.
/// SetupCandidateStaff reaches a controller method with an empty body.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class StaffSelectionViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Must be set before either selection command runs, because the controller reaches Candidate1
    /// through it.
    /// </summary>
    public P<CandidatesManagerViewModel> _CandidatesManagerProperty;
    #endregion
    
    #region Constructors
    
    public StaffSelectionViewModel(StaffSelectionController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual CandidatesManagerViewModel CandidatesManager
    {
        get { return this._CandidatesManagerProperty.Value; }
        set { this._CandidatesManagerProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<StaffSelectionViewModel, SelectedStaffData> SetSelectedStaff { get; set; }

    public virtual CommandWithSenderAndArgument<StaffSelectionViewModel, CandidateViewModel> SetupCandidateStaff { get; set; }

    public virtual CommandWithSenderAndArgument<StaffSelectionViewModel, SelectedStaffData> ChangeSelectedStaff { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._CandidatesManagerProperty = new P<CandidatesManagerViewModel>(this, "CandidatesManager");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException for a controller of any other type.
        var staffSelection = (StaffSelectionController)controller;
        this.SetSelectedStaff = new CommandWithSenderAndArgument<StaffSelectionViewModel, SelectedStaffData>(this, staffSelection.SetSelectedStaff);
        this.SetupCandidateStaff = new CommandWithSenderAndArgument<StaffSelectionViewModel, CandidateViewModel>(this, staffSelection.SetupCandidateStaff);
        this.ChangeSelectedStaff = new CommandWithSenderAndArgument<StaffSelectionViewModel, SelectedStaffData>(this, staffSelection.ChangeSelectedStaff);
    }
    #endregion
}
