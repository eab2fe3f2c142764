/// <summary>
/// Holds a candidate's funds: the candidate's id, a limit, the amount available and an int named
/// ReputationUpdateSignal. Bind creates one P wrapper per property, and the accessors read and
/// write their Value. WireCommands routes Use, Refill and RefillBasedFromReputation to the methods
/// of the same name on a FundsController, with this view-model as sender. Use goes through the
/// controller, which keeps Available at zero or above; setting Available directly skips that clamp.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class FundsViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _CandidateIdProperty;

    /// <summary>
    /// FundsController.Use does not consult Limit when it lowers Available.
    /// </summary>
    public P<int> _LimitProperty;

    public P<int> _AvailableProperty;

    public P<int> _ReputationUpdateSignalProperty;
    #endregion
    
    #region Constructors
    
    public FundsViewModel(FundsController controller, bool initialize = true) : 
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
    
    public virtual int Limit
    {
        get { return this._LimitProperty.Value; }
        set { this._LimitProperty.Value = value; }
    }
    
    /// <summary>
    /// Writing this directly can set a negative value, which Use never produces.
    /// </summary>
    public virtual int Available
    {
        get { return this._AvailableProperty.Value; }
        set { this._AvailableProperty.Value = value; }
    }
    
    public virtual int ReputationUpdateSignal
    {
        get { return this._ReputationUpdateSignalProperty.Value; }
        set { this._ReputationUpdateSignalProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// The int argument is the amount to subtract from Available.
    /// </summary>
    public virtual CommandWithSenderAndArgument<FundsViewModel, int> Use { get; set; }

    public virtual CommandWithSender<FundsViewModel> Refill { get; set; }

    public virtual CommandWithSender<FundsViewModel> RefillBasedFromReputation { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._LimitProperty = new P<int>(this, "Limit");
        this._AvailableProperty = new P<int>(this, "Available");
        this._ReputationUpdateSignalProperty = new P<int>(this, "ReputationUpdateSignal");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws an InvalidCastException for any other kind of controller.
        var funds = (FundsController)controller;
        this.Use = new CommandWithSenderAndArgument<FundsViewModel, int>(this, funds.Use);
        this.Refill = new CommandWithSender<FundsViewModel>(this, funds.Refill);
        this.RefillBasedFromReputation = new CommandWithSender<FundsViewModel>(this, funds.RefillBasedFromReputation);
    }
    #endregion
}
