/// <summary>
/// Holds one observable string, the achievement id, which both the opener's tooltip and the details
/// window format into their translated text. Bind creates the property, and the accessor reads and
/// writes its Value.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class AchievementNotificationViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _AchievementIdProperty;
    #endregion
    
    #region Constructors
    
    public AchievementNotificationViewModel(AchievementNotificationControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string AchievementId
    {
        get { return this._AchievementIdProperty.Value; }
        set { this._AchievementIdProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._AchievementIdProperty = new P<string>(this, "AchievementId");
    }
    #endregion
}
