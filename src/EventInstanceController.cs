/// <summary>
/// Makes EventInstanceViewModel instances through CreateEmpty; Initialize does nothing.
/// </summary>
public class EventInstanceController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new EventInstanceViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
