/// <summary>
/// One choice of an event as shown to the player: its data id and text, plus the flags and reason
/// that ProcessChoiceConditions sets before a choice is taken.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class EventChoiceViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Key into the event data's choices; ExecuteChoice receives it to find the actions to run.
    /// </summary>
    public P<string> _ChoiceIdProperty;

    public P<string> _TextProperty;

    /// <summary>
    /// ProcessChoiceConditions sets this to true for every choice.
    /// </summary>
    public P<bool> _EnabledProperty;

    /// <summary>
    /// False when the choice's funds deduction is more than the candidate can afford.
    /// </summary>
    public P<bool> _SelectableProperty;

    /// <summary>
    /// Holds the localized NotEnoughFunds text when the choice is not selectable, otherwise null.
    /// </summary>
    public P<string> _ReasonProperty;
    #endregion
    
    #region Constructors
    
    public EventChoiceViewModel(EventChoiceController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string ChoiceId
    {
        get { return this._ChoiceIdProperty.Value; }
        set { this._ChoiceIdProperty.Value = value; }
    }
    
    public virtual string Text
    {
        get { return this._TextProperty.Value; }
        set { this._TextProperty.Value = value; }
    }
    
    public virtual bool Enabled
    {
        get { return this._EnabledProperty.Value; }
        set { this._EnabledProperty.Value = value; }
    }
    
    public virtual bool Selectable
    {
        get { return this._SelectableProperty.Value; }
        set { this._SelectableProperty.Value = value; }
    }
    
    public virtual string Reason
    {
        get { return this._ReasonProperty.Value; }
        set { this._ReasonProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._ChoiceIdProperty = new P<string>(this, "ChoiceId");
        this._TextProperty = new P<string>(this, "Text");
        this._EnabledProperty = new P<bool>(this, "Enabled");
        this._SelectableProperty = new P<bool>(this, "Selectable");
        this._ReasonProperty = new P<string>(this, "Reason");
    }
    #endregion
}
