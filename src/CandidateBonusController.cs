public class CandidateBonusController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new CandidateBonusViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public CandidateBonusViewModel CreateCandidateBonus()
    {
        return (CandidateBonusViewModel)Create();
    }
    #endregion
}
