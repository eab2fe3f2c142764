[DiagramInfoAttribute("PartyAnimals")]
public class AchievementViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _NameProperty;

    public P<int> _ValueProperty;

    public P<int> _MaxValueProperty;
    #endregion
    
    #region Accessors
    
    public virtual string Name
    {
        get { return this._NameProperty.Value; }
        set { this._NameProperty.Value = value; }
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
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._NameProperty = new P<string>(this, "Name");
        this._ValueProperty = new P<int>(this, "Value");
        this._MaxValueProperty = new P<int>(this, "MaxValue");
    }
    #endregion
    
    #region Methods
    
    public bool IsUnlocked
    {
        get { return Value >= MaxValue; }
    }
    #endregion
}
