/// <summary>
/// One patron's entry in a captured notification: the patron's identifier and the influence it had
/// before. Both values are backed by property objects that Bind creates, so the accessors need Bind
/// to have run first.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class CapturedRelationshipNotificationViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _PatronIdentifierProperty;

    public P<int> _PreviousInfluenceProperty;
    #endregion
    
    #region Constructors
    
    public CapturedRelationshipNotificationViewModel(CapturedRelationshipNotificationController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string PatronIdentifier
    {
        get { return this._PatronIdentifierProperty.Value; }
        set { this._PatronIdentifierProperty.Value = value; }
    }
    
    /// <summary>
    /// CapturedNotificationView passes this value, together with the patron id, to
    /// LostSupportNotificationView.Describe to word the loss.
    /// </summary>
    public virtual int PreviousInfluence
    {
        get { return this._PreviousInfluenceProperty.Value; }
        set { this._PreviousInfluenceProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._PatronIdentifierProperty = new P<string>(this, "PatronIdentifier");
        this._PreviousInfluenceProperty = new P<int>(this, "PreviousInfluence");
    }
    #endregion
}
