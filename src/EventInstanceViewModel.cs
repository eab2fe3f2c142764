/// <summary>
/// One opening of an event: which event it is and the district it targets, both set when the events
/// system opens it.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class EventInstanceViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Same id as the opened entry.
    /// </summary>
    public P<string> _EventIdProperty;

    /// <summary>
    /// Read from the event data's TargetDistrict string variable.
    /// </summary>
    public P<string> _DistrictIdProperty;
    #endregion
    
    #region Constructors
    
    public EventInstanceViewModel(EventInstanceController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string EventId
    {
        get { return this._EventIdProperty.Value; }
        set { this._EventIdProperty.Value = value; }
    }
    
    /// <summary>
    /// Also copied to the events system's OpenedEventTargetDistrict and used for the opponent's
    /// notification.
    /// </summary>
    public virtual string DistrictId
    {
        get { return this._DistrictIdProperty.Value; }
        set { this._DistrictIdProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._EventIdProperty = new P<string>(this, "EventId");
        this._DistrictIdProperty = new P<string>(this, "DistrictId");
    }
    #endregion
}
