/// <summary>
/// Holds the decay manager's state: the model center whose districts and candidates are decayed,
/// and the list of decay items. It also carries three commands, which WireCommands binds to the
/// controller's methods with this view model as sender.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ReputationDecayManagerViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// ApplyReputationDecay reads districts and candidates from this, so it must be set before that
    /// command runs.
    /// </summary>
    public P<ModelCenterViewModel> _ModelCenterProperty;

    /// <summary>
    /// AddDecayItem appends one item for each loss, and only ClearDecayItems empties the list.
    /// </summary>
    public ModelCollection<ReputationDecayViewModel> _DecayItemsProperty;
    #endregion
    
    #region Constructors
    
    public ReputationDecayManagerViewModel(ReputationDecayManagerController controller, bool initialize = true) : 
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
    
    /// <summary>
    /// No setter: the collection created in Bind is changed in place, never replaced.
    /// </summary>
    public virtual ModelCollection<ReputationDecayViewModel> DecayItems
    {
        get { return this._DecayItemsProperty; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<ReputationDecayManagerViewModel, ReputationDecayViewModel> AddDecayItem { get; set; }

    public virtual CommandWithSender<ReputationDecayManagerViewModel> ClearDecayItems { get; set; }

    /// <summary>
    /// Decays every district of the current map and records the losses.
    /// </summary>
    public virtual CommandWithSender<ReputationDecayManagerViewModel> ApplyReputationDecay { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._ModelCenterProperty = new P<ModelCenterViewModel>(this, "ModelCenter");
        // Both fields are created here, and the accessors depend on them.
        this._DecayItemsProperty = new ModelCollection<ReputationDecayViewModel>(this, "DecayItems");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast requires the controller passed in to be a ReputationDecayManagerController.
        var reputationDecayManager = (ReputationDecayManagerController)controller;
        this.AddDecayItem = new CommandWithSenderAndArgument<ReputationDecayManagerViewModel, ReputationDecayViewModel>(this, reputationDecayManager.AddDecayItem);
        this.ClearDecayItems = new CommandWithSender<ReputationDecayManagerViewModel>(this, reputationDecayManager.ClearDecayItems);
        this.ApplyReputationDecay = new CommandWithSender<ReputationDecayManagerViewModel>(this, reputationDecayManager.ApplyReputationDecay);
    }
    #endregion
}
