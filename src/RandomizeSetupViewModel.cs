/// <summary>
/// Holds which parts of the setup Process randomizes, and the model center it works on. There are
/// eight boolean flags, one per step, each with its own setter command. Process and the setters are
/// bound by WireCommands to the controller methods of the same names, with this view model as
/// sender. The fields behind the accessors are created in Bind.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class RandomizeSetupViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Flag for drawing a random character and name for the player and re-rolling Candidate1's
    /// bonuses.
    /// </summary>
    public P<bool> _CandidateAndTraitsProperty;

    /// <summary>
    /// Flag for giving each of Candidate1's issue slots a different random concern.
    /// </summary>
    public P<bool> _PlatformProperty;

    /// <summary>
    /// Flag for choosing a random district set as the map.
    /// </summary>
    public P<bool> _MapProperty;

    /// <summary>
    /// Flag for picking Candidate1's starting district among the districts of the selected set.
    /// </summary>
    public P<bool> _HomeDistrictProperty;

    /// <summary>
    /// Flag for setting every concern of every district to a random value from 0 to 100.
    /// </summary>
    public P<bool> _DistrictConcernsProperty;

    /// <summary>
    /// Flag for zeroing populations and redistributing them, one district set at a time.
    /// </summary>
    public P<bool> _DistrictPopulationProperty;

    /// <summary>
    /// Flag for splitting every patron's relationship at random between the two candidates.
    /// </summary>
    public P<bool> _DistrictPatronsProperty;

    /// <summary>
    /// Flag for running the model center's random staff setup.
    /// </summary>
    public P<bool> _StaffProperty;

    /// <summary>
    /// Process reads the candidate and district managers from this model center, so it must be set
    /// before Process runs.
    /// </summary>
    public P<ModelCenterViewModel> _ModelCenterProperty;
    #endregion
    
    #region Constructors
    
    public RandomizeSetupViewModel(RandomizeSetupController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual bool CandidateAndTraits
    {
        get { return this._CandidateAndTraitsProperty.Value; }
        set { this._CandidateAndTraitsProperty.Value = value; }
    }
    
    public virtual bool Platform
    {
        get { return this._PlatformProperty.Value; }
        set { this._PlatformProperty.Value = value; }
    }
    
    public virtual bool Map
    {
        get { return this._MapProperty.Value; }
        set { this._MapProperty.Value = value; }
    }
    
    public virtual bool HomeDistrict
    {
        get { return this._HomeDistrictProperty.Value; }
        set { this._HomeDistrictProperty.Value = value; }
    }
    
    public virtual bool DistrictConcerns
    {
        get { return this._DistrictConcernsProperty.Value; }
        set { this._DistrictConcernsProperty.Value = value; }
    }
    
    public virtual bool DistrictPopulation
    {
        get { return this._DistrictPopulationProperty.Value; }
        set { this._DistrictPopulationProperty.Value = value; }
    }
    
    public virtual bool DistrictPatrons
    {
        get { return this._DistrictPatronsProperty.Value; }
        set { this._DistrictPatronsProperty.Value = value; }
    }
    
    public virtual bool Staff
    {
        get { return this._StaffProperty.Value; }
        set { this._StaffProperty.Value = value; }
    }
    
    public virtual ModelCenterViewModel ModelCenter
    {
        get { return this._ModelCenterProperty.Value; }
        set { this._ModelCenterProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Runs every step whose flag is true, in the controller's fixed order.
    /// </summary>
    public virtual CommandWithSender<RandomizeSetupViewModel> Process { get; set; }

    /// <summary>
    /// Like the setters below, it takes the new flag value as its argument and only stores it.
    /// </summary>
    public virtual CommandWithSenderAndArgument<RandomizeSetupViewModel, bool> SetCandidateAndTraits { get; set; }

    public virtual CommandWithSenderAndArgument<RandomizeSetupViewModel, bool> SetPlatform { get; set; }

    public virtual CommandWithSenderAndArgument<RandomizeSetupViewModel, bool> SetMap { get; set; }

    public virtual CommandWithSenderAndArgument<RandomizeSetupViewModel, bool> SetHomeDistrict { get; set; }

    public virtual CommandWithSenderAndArgument<RandomizeSetupViewModel, bool> SetDistrictConcerns { get; set; }

    public virtual CommandWithSenderAndArgument<RandomizeSetupViewModel, bool> SetDistrictPopulation { get; set; }

    public virtual CommandWithSenderAndArgument<RandomizeSetupViewModel, bool> SetDistrictPatrons { get; set; }

    public virtual CommandWithSenderAndArgument<RandomizeSetupViewModel, bool> SetStaff { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // Every field is created here, so the accessors can be used only after Bind.
        this._CandidateAndTraitsProperty = new P<bool>(this, "CandidateAndTraits");
        this._PlatformProperty = new P<bool>(this, "Platform");
        this._MapProperty = new P<bool>(this, "Map");
        this._HomeDistrictProperty = new P<bool>(this, "HomeDistrict");
        this._DistrictConcernsProperty = new P<bool>(this, "DistrictConcerns");
        this._DistrictPopulationProperty = new P<bool>(this, "DistrictPopulation");
        this._DistrictPatronsProperty = new P<bool>(this, "DistrictPatrons");
        this._StaffProperty = new P<bool>(this, "Staff");
        this._ModelCenterProperty = new P<ModelCenterViewModel>(this, "ModelCenter");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast requires the controller passed in to be a RandomizeSetupController.
        var randomizeSetup = (RandomizeSetupController)controller;
        this.Process = new CommandWithSender<RandomizeSetupViewModel>(this, randomizeSetup.Process);
        this.SetCandidateAndTraits = new CommandWithSenderAndArgument<RandomizeSetupViewModel, bool>(this, randomizeSetup.SetCandidateAndTraits);
        this.SetPlatform = new CommandWithSenderAndArgument<RandomizeSetupViewModel, bool>(this, randomizeSetup.SetPlatform);
        this.SetMap = new CommandWithSenderAndArgument<RandomizeSetupViewModel, bool>(this, randomizeSetup.SetMap);
        this.SetHomeDistrict = new CommandWithSenderAndArgument<RandomizeSetupViewModel, bool>(this, randomizeSetup.SetHomeDistrict);
        this.SetDistrictConcerns = new CommandWithSenderAndArgument<RandomizeSetupViewModel, bool>(this, randomizeSetup.SetDistrictConcerns);
        this.SetDistrictPopulation = new CommandWithSenderAndArgument<RandomizeSetupViewModel, bool>(this, randomizeSetup.SetDistrictPopulation);
        this.SetDistrictPatrons = new CommandWithSenderAndArgument<RandomizeSetupViewModel, bool>(this, randomizeSetup.SetDistrictPatrons);
        this.SetStaff = new CommandWithSenderAndArgument<RandomizeSetupViewModel, bool>(this, randomizeSetup.SetStaff);
    }
    #endregion
}
