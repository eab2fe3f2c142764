/// <summary>
/// Makes district acquisition notification view models with initialize false and adds no setup or
/// commands.
/// </summary>
public class DistrictAcquisitionNotificationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new DistrictAcquisitionNotificationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
