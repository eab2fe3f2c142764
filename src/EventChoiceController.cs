/// <summary>
/// Makes EventChoiceViewModel instances through CreateEmpty; Initialize does nothing.
/// </summary>
public class EventChoiceController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new EventChoiceViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
