/// <summary>
/// Makes concern view models with initialize false and adds no setup of its own.
/// </summary>
public class ConcernController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ConcernViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
