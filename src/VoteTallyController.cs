/// <summary>
/// Controller that creates empty VoteTallyViewModel instances and leaves initialization empty.
/// </summary>
public class VoteTallyController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new VoteTallyViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
