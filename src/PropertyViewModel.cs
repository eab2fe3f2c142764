/// <summary>
/// Holds a string Key and string Value pair in two P wrappers created in Bind. The accessors read
/// and write the wrappers' values, so they work only after Bind has run.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class PropertyViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _KeyProperty;

    public P<string> _ValueProperty;
    #endregion
    
    #region Constructors
    
    public PropertyViewModel(PropertyController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string Key
    {
        get { return this._KeyProperty.Value; }
        set { this._KeyProperty.Value = value; }
    }
    
    public virtual string Value
    {
        get { return this._ValueProperty.Value; }
        set { this._ValueProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // base.Bind runs before the two wrappers are created, and each wrapper is owned by this
        // view model.
        this._KeyProperty = new P<string>(this, "Key");
        this._ValueProperty = new P<string>(this, "Value");
    }
    #endregion
}
