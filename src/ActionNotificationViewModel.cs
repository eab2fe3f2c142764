/// <summary>
/// Holds the data for an action notification: the candidate's name and avatar string, the action
/// name, the district id, a text and a NotificationType. Bind creates one P&lt;&gt; per property,
/// named after that property. Each accessor reads or writes its field's Value, so Bind has to run
/// before any of them is used.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ActionNotificationViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _CandidateNameProperty;

    public P<string> _CharacterAvatarProperty;

    public P<string> _ActionNameProperty;

    public P<string> _DistrictIdProperty;

    public P<string> _TextProperty;

    /// <summary>
    /// Of the notification's fields, only this one holds an enum rather than a string.
    /// </summary>
    public P<NotificationType> _TypeProperty;
    #endregion
    
    #region Constructors
    
    public ActionNotificationViewModel(ActionNotificationControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string CandidateName
    {
        get { return this._CandidateNameProperty.Value; }
        set { this._CandidateNameProperty.Value = value; }
    }
    
    public virtual string CharacterAvatar
    {
        get { return this._CharacterAvatarProperty.Value; }
        set { this._CharacterAvatarProperty.Value = value; }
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
    
    public virtual string Text
    {
        get { return this._TextProperty.Value; }
        set { this._TextProperty.Value = value; }
    }
    
    public virtual NotificationType Type
    {
        get { return this._TypeProperty.Value; }
        set { this._TypeProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._CandidateNameProperty = new P<string>(this, "CandidateName");
        this._CharacterAvatarProperty = new P<string>(this, "CharacterAvatar");
        this._ActionNameProperty = new P<string>(this, "ActionName");
        this._DistrictIdProperty = new P<string>(this, "DistrictId");
        this._TextProperty = new P<string>(this, "Text");
        // As with the string properties, the name given here matches the accessor's name.
        this._TypeProperty = new P<NotificationType>(this, "Type");
    }
    #endregion
}
