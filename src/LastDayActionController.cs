/// <summary>
/// Creates empty last day action models; Initialize and Ready leave the model unchanged.
/// </summary>
public class LastDayActionController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new LastDayActionViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void Ready(LastDayActionViewModel lastDayAction)
    {
    }
    #endregion
}
