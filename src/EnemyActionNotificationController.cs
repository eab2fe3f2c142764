/// <summary>
/// Makes EnemyActionNotificationViewModel instances through CreateEmpty; Initialize does nothing.
/// </summary>
public class EnemyActionNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new EnemyActionNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
