/// <summary>
/// Holds the scandal state of one candidate in one district. TokenCount counts all scandals held,
/// UncheckedCount the hidden ones not yet rolled, and DisplayCount the revealed ones;
/// ScandalController's commands keep TokenCount equal to the other two combined. Bind creates each
/// value as a P&lt;T&gt;, and WireCommands binds the four commands to the controller's methods of
/// the same names. ParentDistrict must be set before CommitScandalWithChance or ProcessUnchecked
/// runs, because the controller reaches the candidate, reputation and patrons through it.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ScandalViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _CandidateIdProperty;

    public P<int> _TokenCountProperty;

    public P<string> _StateProperty;

    public P<int> _IndexProperty;

    public P<int> _UncheckedCountProperty;

    public P<bool> _SetupFinalizedProperty;

    public P<int> _DisplayCountProperty;
    #endregion
    
    #region Constructors
    
    public ScandalViewModel(ScandalController controller, bool initialize = true) : 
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
    
    public virtual int TokenCount
    {
        get { return this._TokenCountProperty.Value; }
        set { this._TokenCountProperty.Value = value; }
    }
    
    public virtual string State
    {
        get { return this._StateProperty.Value; }
        set { this._StateProperty.Value = value; }
    }
    
    public virtual int Index
    {
        get { return this._IndexProperty.Value; }
        set { this._IndexProperty.Value = value; }
    }
    
    /// <summary>
    /// Counts hidden scandals; ProcessUnchecked rolls each one and then sets this to 0, and
    /// ScandalTokenView shows a mark while it is above 0.
    /// </summary>
    public virtual int UncheckedCount
    {
        get { return this._UncheckedCountProperty.Value; }
        set { this._UncheckedCountProperty.Value = value; }
    }
    
    public virtual bool SetupFinalized
    {
        get { return this._SetupFinalizedProperty.Value; }
        set { this._SetupFinalizedProperty.Value = value; }
    }
    
    /// <summary>
    /// Counts revealed scandals; SettleController.DoSettle subtracts them from TokenCount and sets
    /// this to 0.
    /// </summary>
    public virtual int DisplayCount
    {
        get { return this._DisplayCountProperty.Value; }
        set { this._DisplayCountProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSender<ScandalViewModel> CommitScandalWithChance { get; set; }

    public virtual CommandWithSender<ScandalViewModel> CommitScandal { get; set; }

    public virtual CommandWithSender<ScandalViewModel> ProcessUnchecked { get; set; }

    public virtual CommandWithSender<ScandalViewModel> Reset { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._TokenCountProperty = new P<int>(this, "TokenCount");
        this._StateProperty = new P<string>(this, "State");
        this._IndexProperty = new P<int>(this, "Index");
        this._UncheckedCountProperty = new P<int>(this, "UncheckedCount");
        this._SetupFinalizedProperty = new P<bool>(this, "SetupFinalized");
        this._DisplayCountProperty = new P<int>(this, "DisplayCount");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // Throws InvalidCastException unless the controller is a ScandalController.
        var scandal = (ScandalController)controller;
        this.CommitScandalWithChance = new CommandWithSender<ScandalViewModel>(this, scandal.CommitScandalWithChance);
        this.CommitScandal = new CommandWithSender<ScandalViewModel>(this, scandal.CommitScandal);
        this.ProcessUnchecked = new CommandWithSender<ScandalViewModel>(this, scandal.ProcessUnchecked);
        this.Reset = new CommandWithSender<ScandalViewModel>(this, scandal.Reset);
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// Set from outside this class; the controller's candidate lookup and Penalize both go through
    /// it.
    /// </summary>
    public DistrictViewModel ParentDistrict { get; set; }
    #endregion
}
