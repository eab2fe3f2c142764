/// <summary>
/// Creates empty game-event view models and does no further setup on them.
/// </summary>
public class GameEventController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new GameEventViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
