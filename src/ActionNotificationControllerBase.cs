/// <summary>
/// Creates empty ActionNotificationViewModel instances and casts each view model before handing it
/// to the subclass's InitializeActionNotification, so another type throws InvalidCastException.
/// </summary>
public abstract class ActionNotificationControllerBase : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ActionNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeActionNotification((ActionNotificationViewModel)viewModel);
    }

    public abstract void InitializeActionNotification(ActionNotificationViewModel actionNotification);
    #endregion
}
