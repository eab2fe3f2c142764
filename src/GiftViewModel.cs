/// <summary>
/// Holds the gift action's state on top of the staff action model: the budget, the chance of
/// success, the relationship change, whether it succeeded and the chosen patron type. Bind creates
/// a backing field for each value, and the accessors read and write its Value. WireCommands links
/// DoGift, SetBudget and SetPatronType to the GiftController methods of the same names, which take
/// this model type as their first argument.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class GiftViewModel : StaffActionViewModel
{
    
    #region Properties
    
    /// <summary>
    /// These public backing fields are null until Bind assigns them, so the accessors must not be
    /// used before then.
    /// </summary>
    public P<int> _BudgetProperty;

    public P<int> _ChanceProperty;

    public P<int> _RelationshipChangeProperty;

    public P<bool> _SuccessfulProperty;

    public P<PatronType> _PatronTypeProperty;
    #endregion
    
    #region Constructors
    
    public GiftViewModel(GiftController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual int Budget
    {
        get { return this._BudgetProperty.Value; }
        set { this._BudgetProperty.Value = value; }
    }
    
    public virtual int Chance
    {
        get { return this._ChanceProperty.Value; }
        set { this._ChanceProperty.Value = value; }
    }
    
    public virtual int RelationshipChange
    {
        get { return this._RelationshipChangeProperty.Value; }
        set { this._RelationshipChangeProperty.Value = value; }
    }
    
    public virtual bool Successful
    {
        get { return this._SuccessfulProperty.Value; }
        set { this._SuccessfulProperty.Value = value; }
    }
    
    public virtual PatronType PatronType
    {
        get { return this._PatronTypeProperty.Value; }
        set { this._PatronTypeProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSender<GiftViewModel> DoGift { get; set; }

    public virtual CommandWithSenderAndArgument<GiftViewModel, int> SetBudget { get; set; }

    public virtual CommandWithSenderAndArgument<GiftViewModel, PatronType> SetPatronType { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        // The base Bind runs first, so the staff action's own values exist before the gift's are
        // created.
        base.Bind();

        this._BudgetProperty = new P<int>(this, "Budget");
        this._ChanceProperty = new P<int>(this, "Chance");
        this._RelationshipChangeProperty = new P<int>(this, "RelationshipChange");
        this._SuccessfulProperty = new P<bool>(this, "Successful");
        this._PatronTypeProperty = new P<PatronType>(this, "PatronType");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast must succeed; a model wired with any other controller throws
        // InvalidCastException here.
        var gift = (GiftController)controller;
        this.DoGift = new CommandWithSender<GiftViewModel>(this, gift.DoGift);
        // SetBudget and SetPatronType carry an argument as well as this model, matching the int
        // and PatronType parameters of the controller methods.
        this.SetBudget = new CommandWithSenderAndArgument<GiftViewModel, int>(this, gift.SetBudget);
        this.SetPatronType = new CommandWithSenderAndArgument<GiftViewModel, PatronType>(this, gift.SetPatronType);
    }
    #endregion
}
