/// <summary>
/// The root view model of game setup. It holds the candidates and districts managers plus the
/// opponent type, opponent action, difficulty and campaign id, each in a named P&lt;T&gt; property
/// that Bind creates. Assigning either manager also points that manager back at this model center.
/// Each command wraps the ModelCenterController method of the same name with this model as sender,
/// so executing it runs that setup step on this model.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ModelCenterViewModel : ViewModel
{
    
    #region Properties
    
    public P<CandidatesManagerViewModel> _CandidatesManagerProperty;

    public P<DistrictsManagerViewModel> _DistrictsManagerProperty;

    public P<string> _OpponentTypeProperty;

    public P<string> _OpponentActionProperty;

    public P<string> _DifficultyProperty;

    public P<string> _CampaignIdProperty;
    #endregion
    
    #region Constructors
    
    public ModelCenterViewModel(ModelCenterController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual CandidatesManagerViewModel CandidatesManager
    {
        get { return this._CandidatesManagerProperty.Value; }
        // Stores the value first, then sets the back reference. Assigning null clears the
        // property, and the previous manager keeps its old ParentModelCenter.
        set
        {
            this._CandidatesManagerProperty.Value = value;
            if (value != null)
            {
                value.ParentModelCenter = this;
            }
        }
    }
    
    public virtual DistrictsManagerViewModel DistrictsManager
    {
        get { return this._DistrictsManagerProperty.Value; }
        // Same rule as CandidatesManager: the back reference is set only on a non-null manager.
        set
        {
            this._DistrictsManagerProperty.Value = value;
            if (value != null)
            {
                value.ParentModelCenter = this;
            }
        }
    }
    
    /// <summary>
    /// Holds an opponent type id. SetupOpponent resolves it through the GetOpponentType query, and
    /// a random type becomes a concrete choice there without changing this value.
    /// </summary>
    public virtual string OpponentType
    {
        get { return this._OpponentTypeProperty.Value; }
        set { this._OpponentTypeProperty.Value = value; }
    }
    
    /// <summary>
    /// Set by SetupOpponent to the resolved type's unique action, the same value the opponent
    /// candidate receives.
    /// </summary>
    public virtual string OpponentAction
    {
        get { return this._OpponentActionProperty.Value; }
        set { this._OpponentActionProperty.Value = value; }
    }
    
    public virtual string Difficulty
    {
        get { return this._DifficultyProperty.Value; }
        set { this._DifficultyProperty.Value = value; }
    }
    
    public virtual string CampaignId
    {
        get { return this._CampaignIdProperty.Value; }
        set { this._CampaignIdProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Commands are settable properties filled by WireCommands, so each holds a null reference
    /// until that has run.
    /// </summary>
    public virtual CommandWithSenderAndArgument<ModelCenterViewModel, string> SetSelectedDistrictSet { get; set; }

    public virtual CommandWithSenderAndArgument<ModelCenterViewModel, string> SetCandidate1StartingDistrict { get; set; }

    public virtual CommandWithSenderAndArgument<ModelCenterViewModel, IssueViewModel> AddCandidate1Issue { get; set; }

    public virtual CommandWithSenderAndArgument<ModelCenterViewModel, ChangeIssueData> ChangeCandidate1Issue { get; set; }

    /// <summary>
    /// Takes the candidate whose staff list is to be filled, and sets that candidate's Politico to
    /// its name and avatar.
    /// </summary>
    public virtual CommandWithSenderAndArgument<ModelCenterViewModel, CandidateViewModel> SetupCandidateStaff { get; set; }

    public virtual CommandWithSender<ModelCenterViewModel> SetupOpponent { get; set; }

    public virtual CommandWithSender<ModelCenterViewModel> SetupOpponentBonuses { get; set; }

    public virtual CommandWithSender<ModelCenterViewModel> SetupCandidatesStartingDistrict { get; set; }

    public virtual CommandWithSender<ModelCenterViewModel> MoveAllStaffToStartingDistrict { get; set; }

    public virtual CommandWithSender<ModelCenterViewModel> PrepareDistrictsReputation { get; set; }

    public virtual CommandWithSender<ModelCenterViewModel> PrepareDistrictsScandal { get; set; }

    public virtual CommandWithSender<ModelCenterViewModel> ResolveStartingBonuses { get; set; }

    public virtual CommandWithSender<ModelCenterViewModel> PrepareDistrictFunds { get; set; }

    public virtual CommandWithSender<ModelCenterViewModel> Reset { get; set; }

    public virtual CommandWithSender<ModelCenterViewModel> SetupRandomStaff { get; set; }

    public virtual CommandWithSenderAndArgument<ModelCenterViewModel, string> SetOpponentType { get; set; }

    public virtual CommandWithSenderAndArgument<ModelCenterViewModel, string> SetDifficulty { get; set; }

    public virtual CommandWithSender<ModelCenterViewModel> RandomizeCandidate1Bonuses { get; set; }

    /// <summary>
    /// Run after the other steps: it makes Candidate1 current, sets the campaign days and marks
    /// every district's scandals as set up.
    /// </summary>
    public virtual CommandWithSender<ModelCenterViewModel> FinalizeSetup { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    /// <summary>
    /// Creates every backing property. The accessors read through these, so Bind must come before
    /// any access, and calling it again replaces them with new properties.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        this._CandidatesManagerProperty = new P<CandidatesManagerViewModel>(this, "CandidatesManager");
        this._DistrictsManagerProperty = new P<DistrictsManagerViewModel>(this, "DistrictsManager");
        this._OpponentTypeProperty = new P<string>(this, "OpponentType");
        this._OpponentActionProperty = new P<string>(this, "OpponentAction");
        this._DifficultyProperty = new P<string>(this, "Difficulty");
        this._CampaignIdProperty = new P<string>(this, "CampaignId");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException when the controller is not a ModelCenterController,
        // since every command below needs one of its methods.
        var modelCenter = (ModelCenterController)controller;
        // Each command pairs this model, as sender, with the controller method. The
        // argument-taking commands match methods that take the model and one value.
        this.SetSelectedDistrictSet = new CommandWithSenderAndArgument<ModelCenterViewModel, string>(this, modelCenter.SetSelectedDistrictSet);
        this.SetCandidate1StartingDistrict = new CommandWithSenderAndArgument<ModelCenterViewModel, string>(this, modelCenter.SetCandidate1StartingDistrict);
        this.AddCandidate1Issue = new CommandWithSenderAndArgument<ModelCenterViewModel, IssueViewModel>(this, modelCenter.AddCandidate1Issue);
        this.ChangeCandidate1Issue = new CommandWithSenderAndArgument<ModelCenterViewModel, ChangeIssueData>(this, modelCenter.ChangeCandidate1Issue);
        this.SetupCandidateStaff = new CommandWithSenderAndArgument<ModelCenterViewModel, CandidateViewModel>(this, modelCenter.SetupCandidateStaff);
        this.SetupOpponent = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.SetupOpponent);
        this.SetupOpponentBonuses = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.SetupOpponentBonuses);
        this.SetupCandidatesStartingDistrict = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.SetupCandidatesStartingDistrict);
        this.MoveAllStaffToStartingDistrict = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.MoveAllStaffToStartingDistrict);
        this.PrepareDistrictsReputation = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.PrepareDistrictsReputation);
        this.PrepareDistrictsScandal = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.PrepareDistrictsScandal);
        this.ResolveStartingBonuses = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.ResolveStartingBonuses);
        this.PrepareDistrictFunds = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.PrepareDistrictFunds);
        // Wraps the controller's Reset, which resets the candidates manager, then the districts
        // manager, then the campaign.
        this.Reset = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.Reset);
        this.SetupRandomStaff = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.SetupRandomStaff);
        this.SetOpponentType = new CommandWithSenderAndArgument<ModelCenterViewModel, string>(this, modelCenter.SetOpponentType);
        this.SetDifficulty = new CommandWithSenderAndArgument<ModelCenterViewModel, string>(this, modelCenter.SetDifficulty);
        this.RandomizeCandidate1Bonuses = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.RandomizeCandidate1Bonuses);
        this.FinalizeSetup = new CommandWithSender<ModelCenterViewModel>(this, modelCenter.FinalizeSetup);
    }
    #endregion
}
