/// <summary>
/// Holds one achievement's data as observable properties: name, description, an API name, progress
/// as Value against MaxValue, and the integer fields Display and ResetOnStart. Bind must run before
/// any accessor is used, because each accessor reads the P&lt;&gt; field that Bind creates.
/// IsUnlocked derives the earned state from the progress.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class AchievementViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _NameProperty;

    public P<string> _DescriptionProperty;

    public P<string> _ApiNameProperty;

    public P<int> _ValueProperty;

    public P<int> _MaxValueProperty;

    public P<int> _DisplayProperty;

    public P<int> _ResetOnStartProperty;
    #endregion
    
    #region Constructors
    
    public AchievementViewModel(AchievementControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string Name
    {
        get { return this._NameProperty.Value; }
        set { this._NameProperty.Value = value; }
    }
    
    public virtual string Description
    {
        get { return this._DescriptionProperty.Value; }
        set { this._DescriptionProperty.Value = value; }
    }
    
    public virtual string ApiName
    {
        get { return this._ApiNameProperty.Value; }
        set { this._ApiNameProperty.Value = value; }
    }
    
    public virtual int Value
    {
        get { return this._ValueProperty.Value; }
        set { this._ValueProperty.Value = value; }
    }
    
    public virtual int MaxValue
    {
        get { return this._MaxValueProperty.Value; }
        set { this._MaxValueProperty.Value = value; }
    }
    
    /// <summary>
    /// The achievement panel lists only achievements whose Display is exactly 1.
    /// </summary>
    public virtual int Display
    {
        get { return this._DisplayProperty.Value; }
        set { this._DisplayProperty.Value = value; }
    }
    
    public virtual int ResetOnStart
    {
        get { return this._ResetOnStartProperty.Value; }
        set { this._ResetOnStartProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._NameProperty = new P<string>(this, "Name");
        this._DescriptionProperty = new P<string>(this, "Description");
        this._ApiNameProperty = new P<string>(this, "ApiName");
        this._ValueProperty = new P<int>(this, "Value");
        this._MaxValueProperty = new P<int>(this, "MaxValue");
        this._DisplayProperty = new P<int>(this, "Display");
        this._ResetOnStartProperty = new P<int>(this, "ResetOnStart");
    }
    #endregion
    
    #region Methods
    
    public bool IsUnlocked
    {
        // The achievement counts as earned once the progress reaches the maximum. With MaxValue 3,
        // a Value of 3 gives true and a Value of 2 gives false. With MaxValue 0, any Value of 0 or
        // more counts as earned.
        get { return Value >= MaxValue; }
    }

    public void SetValue(int value)
    {
        // Goes through the Value setter, so the change lands on the observable property.
        Value = value;
    }
    #endregion
}
