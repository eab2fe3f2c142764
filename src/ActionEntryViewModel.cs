/// <summary>
/// Holds an observable record of one action: the id of the acting staff member, the action name and
/// the district id, each in a P&lt;string&gt; that Bind creates.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ActionEntryViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _StaffIdProperty;

    public P<string> _ActionNameProperty;

    public P<string> _DistrictIdProperty;
    #endregion
    
    #region Constructors
    
    public ActionEntryViewModel(ActionEntryControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string StaffId
    {
        get { return this._StaffIdProperty.Value; }
        set { this._StaffIdProperty.Value = value; }
    }
    
    public virtual string ActionName
    {
        get { return this._ActionNameProperty.Value; }
        set { this._ActionNameProperty.Value = value; }
    }
    
    public virtual string DistrictId
    {
        get { return this._DistrictIdProperty.Value; }
        set { this._DistrictIdProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    /// <summary>
    /// Each P&lt;string&gt; is created with its property's name. The accessors read these fields,
    /// so any get or set before Bind reaches a null field.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        this._StaffIdProperty = new P<string>(this, "StaffId");
        this._ActionNameProperty = new P<string>(this, "ActionName");
        this._DistrictIdProperty = new P<string>(this, "DistrictId");
    }
    #endregion
}
