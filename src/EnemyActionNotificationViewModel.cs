/// <summary>
/// Notification model whose only state is an observable link to its parent notification center.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class EnemyActionNotificationViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Created in Bind and null before that.
    /// </summary>
    public P<NotificationCenterViewModel> _ParentNotificationCenterProperty;
    #endregion
    
    #region Constructors
    
    public EnemyActionNotificationViewModel(EnemyActionNotificationController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    /// <summary>
    /// Forwards to the wrapper's Value, so using it before Bind throws a NullReferenceException.
    /// </summary>
    public virtual NotificationCenterViewModel ParentNotificationCenter
    {
        get { return this._ParentNotificationCenterProperty.Value; }
        set { this._ParentNotificationCenterProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        // The base Bind runs before this class creates its own property.
        base.Bind();

        this._ParentNotificationCenterProperty = new P<NotificationCenterViewModel>(this, "ParentNotificationCenter");
    }
    #endregion
}
