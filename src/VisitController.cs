/// <summary>
/// Controller that creates empty VisitViewModel instances and does nothing on initialize.
/// </summary>
public class VisitController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new VisitViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
