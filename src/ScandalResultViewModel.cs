/// <summary>
/// Two flags, Scandalous and ScandalRevealed, each a P&lt;bool&gt; created in Bind, plus a Clear
/// command that WireCommands binds to the controller's Clear, which resets both flags to false.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ScandalResultViewModel : ViewModel
{
    
    #region Properties
    
    public P<bool> _ScandalousProperty;

    public P<bool> _ScandalRevealedProperty;
    #endregion
    
    #region Constructors
    
    public ScandalResultViewModel(ScandalResultController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual bool Scandalous
    {
        get { return this._ScandalousProperty.Value; }
        set { this._ScandalousProperty.Value = value; }
    }
    
    public virtual bool ScandalRevealed
    {
        get { return this._ScandalRevealedProperty.Value; }
        set { this._ScandalRevealedProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSender<ScandalResultViewModel> Clear { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // The accessors read these fields, so Bind must have run before either flag is used.
        this._ScandalousProperty = new P<bool>(this, "Scandalous");
        this._ScandalRevealedProperty = new P<bool>(this, "ScandalRevealed");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast requires a ScandalResultController; any other controller type throws
        // InvalidCastException.
        var scandalResult = (ScandalResultController)controller;
        this.Clear = new CommandWithSender<ScandalResultViewModel>(this, scandalResult.Clear);
    }
    #endregion
}
