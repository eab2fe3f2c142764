/// <summary>
/// Creates empty issue models and leaves them unchanged on initialize.
/// </summary>
public class IssueController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new IssueViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
