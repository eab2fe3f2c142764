/// <summary>
/// Holds the fundraising action's expected amount and the DoRaiseFunds command, which WireCommands
/// binds to the controller's method of the same name, with this view model as sender.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class RaiseFundsViewModel : StaffActionViewModel
{
    
    #region Properties
    
    public P<int> _ExpectedFundsRaisedProperty;
    #endregion
    
    #region Constructors
    
    public RaiseFundsViewModel(RaiseFundsController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual int ExpectedFundsRaised
    {
        get { return this._ExpectedFundsRaisedProperty.Value; }
        set { this._ExpectedFundsRaisedProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSender<RaiseFundsViewModel> DoRaiseFunds { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // Created in Bind; the ExpectedFundsRaised accessor reads and writes through this field,
        // so it relies on Bind having run.
        this._ExpectedFundsRaisedProperty = new P<int>(this, "ExpectedFundsRaised");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast requires the controller passed in to be a RaiseFundsController.
        var raiseFunds = (RaiseFundsController)controller;
        this.DoRaiseFunds = new CommandWithSender<RaiseFundsViewModel>(this, raiseFunds.DoRaiseFunds);
    }
    #endregion
}
