/// <summary>
/// Holds an issue as a name and an integer value. Each is stored in a field created by Bind and
/// read and written through its accessor.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class IssueViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _NameProperty;

    public P<int> _ValueProperty;
    #endregion
    
    #region Constructors
    
    public IssueViewModel(IssueController controller, bool initialize = true) : 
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
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        // The base Bind runs first, then the issue's own two fields are created; until then the
        // accessors would hit null fields.
        base.Bind();

        this._NameProperty = new P<string>(this, "Name");
        this._ValueProperty = new P<int>(this, "Value");
    }
    #endregion
}
