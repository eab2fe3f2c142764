/// <summary>
/// A concern with a name, a current value and a previous value, each kept in a bindable property
/// created in Bind. The accessors read and write through those properties, so each one throws until
/// Bind has run.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ConcernViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _NameProperty;

    public P<int> _ValueProperty;

    public P<int> _PreviousValueProperty;
    #endregion
    
    #region Constructors
    
    public ConcernViewModel(ConcernController controller, bool initialize = true) : 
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
    
    public virtual int Value
    {
        get { return this._ValueProperty.Value; }
        set { this._ValueProperty.Value = value; }
    }
    
    public virtual int PreviousValue
    {
        get { return this._PreviousValueProperty.Value; }
        set { this._PreviousValueProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._NameProperty = new P<string>(this, "Name");
        this._ValueProperty = new P<int>(this, "Value");
        this._PreviousValueProperty = new P<int>(this, "PreviousValue");
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// A plain property: unlike the three above, it is not created in Bind.
    /// </summary>
    public DistrictViewModel ParentDistrict { get; set; }

    // A concern's value runs from 0 to 100; its level, from 1 to 3, is the third it falls in.
    public int Level
    {
        // Uses integer division: 0 to 33 give 1, 34 to 67 give 2 and 68 to 101 give 3, while 102
        // or more would give 4.
        get { return Value / 34 + 1; }
    }
    #endregion
}
