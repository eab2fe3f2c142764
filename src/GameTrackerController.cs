/// <summary>
/// Creates empty tracker view models and, as the AddGameEvent command's handler, appends the given
/// event to the tracker's collection.
/// </summary>
public class GameTrackerController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new GameTrackerViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void AddGameEvent(GameTrackerViewModel gameTracker, GameEventViewModel arg)
    {
        gameTracker.GameEvents.Add(arg);
    }
    #endregion
}
