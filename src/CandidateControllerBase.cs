/// <summary>
/// Creates empty CandidateViewModels and sends Initialize on to the abstract InitializeCandidate.
/// Every command handler here is a virtual method with an empty body, so a subclass overrides only
/// the handlers it needs.
/// </summary>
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
        // The cast throws when the view model is not a CandidateViewModel.
        InitializeCandidate((CandidateViewModel)viewModel);
    }

    /// <summary>
    /// With no override, commanding staff changes nothing here.
    /// </summary>
    public virtual void SpendCommandPoints(CandidateViewModel candidate, StaffViewModel staff)
    {
    }

    public virtual void UseCommandPoints(CandidateViewModel candidate, int arg)
    {
    }

    public virtual void AddCommandPoints(CandidateViewModel candidate, int arg)
    {
    }

    public virtual void SetCommandPoints(CandidateViewModel candidate, int arg)
    {
    }

    public virtual void AddBonus(CandidateViewModel candidate, CandidateBonusViewModel candidateBonus)
    {
    }

    public virtual void AddIssue(CandidateViewModel candidate, IssueViewModel issue)
    {
    }

    public virtual void Clear(CandidateViewModel candidate)
    {
    }
    #endregion
}
