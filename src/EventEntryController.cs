/// <summary>
/// Makes EventEntryViewModel instances through CreateEmpty; Initialize does nothing.
/// </summary>
public class EventEntryController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new EventEntryViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
