/// <summary>
/// Creates empty CandidateProcessedEventViewModels; Initialize does nothing.
/// </summary>
public class CandidateProcessedEventController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new CandidateProcessedEventViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
