[DiagramInfoAttribute("PartyAnimals")]
public abstract class CandidateControllerBase : Controller
{
    
    #region Methods
    
    public abstract void InitializeCandidate(CandidateViewModel candidate);

    public override ViewModel CreateEmpty()
    {
        return new CandidateViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeCandidate((CandidateViewModel)viewModel);
    }
    #endregion
}
