/// <summary>
/// Makes EventCandidateInfoViewModel instances through CreateEmpty; Initialize does nothing.
/// </summary>
public class EventCandidateInfoController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new EventCandidateInfoViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
