/// <summary>
/// Holds one penalty against a candidate in a district: the candidate's id and four integer
/// amounts, as observable properties that Bind creates. WireCommands binds Dismiss to
/// PenaltyController.Dismiss, which takes the penalty out of its ParentDistrict's Penalties. The
/// save stores each penalty as a SavedPenalty with the same five values, and a load rebuilds new
/// penalties from them.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class PenaltyViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// The id of the candidate the penalty counts against, matching the ids used for reputations
    /// and relationships.
    /// </summary>
    public P<string> _CandidateIdProperty;

    /// <summary>
    /// The four amounts are stored and restored as they are, with no range checked here.
    /// </summary>
    public P<int> _CommandPenaltyProperty;

    public P<int> _ReputationDeductedProperty;

    public P<int> _RelationshipDeductedProperty;

    public P<int> _ScandalLevelProperty;
    #endregion
    
    #region Constructors
    
    public PenaltyViewModel(PenaltyController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string CandidateId
    {
        get { return this._CandidateIdProperty.Value; }
        set { this._CandidateIdProperty.Value = value; }
    }
    
    public virtual int CommandPenalty
    {
        get { return this._CommandPenaltyProperty.Value; }
        set { this._CommandPenaltyProperty.Value = value; }
    }
    
    public virtual int ReputationDeducted
    {
        get { return this._ReputationDeductedProperty.Value; }
        set { this._ReputationDeductedProperty.Value = value; }
    }
    
    public virtual int RelationshipDeducted
    {
        get { return this._RelationshipDeductedProperty.Value; }
        set { this._RelationshipDeductedProperty.Value = value; }
    }
    
    public virtual int ScandalLevel
    {
        get { return this._ScandalLevelProperty.Value; }
        set { this._ScandalLevelProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Dismiss takes no argument, because the penalty itself is the sender.
    /// </summary>
    public virtual CommandWithSender<PenaltyViewModel> Dismiss { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._CommandPenaltyProperty = new P<int>(this, "CommandPenalty");
        this._ReputationDeductedProperty = new P<int>(this, "ReputationDeducted");
        this._RelationshipDeductedProperty = new P<int>(this, "RelationshipDeducted");
        this._ScandalLevelProperty = new P<int>(this, "ScandalLevel");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        var penalty = (PenaltyController)controller;
        this.Dismiss = new CommandWithSender<PenaltyViewModel>(this, penalty.Dismiss);
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// Dismiss reads this property, so it must point at the district whose Penalties hold this
    /// penalty.
    /// </summary>
    public DistrictViewModel ParentDistrict { get; set; }
    #endregion
}
