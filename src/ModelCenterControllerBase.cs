[DiagramInfoAttribute("PartyAnimals")]
public abstract class ModelCenterControllerBase : Controller
{
    
    #region Methods
    
    public abstract void InitializeModelCenter(ModelCenterViewModel modelCenter);

    public override ViewModel CreateEmpty()
    {
        return new ModelCenterViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeModelCenter((ModelCenterViewModel)viewModel);
    }

    public virtual void SetSelectedDistrictSet(ModelCenterViewModel modelCenter, string arg)
    {
    }

    public virtual void SetCandidate1StartingDistrict(ModelCenterViewModel modelCenter, string arg)
    {
    }

    public virtual void AddCandidate1Issue(ModelCenterViewModel modelCenter, IssueViewModel issue)
    {
    }

    public virtual void ChangeCandidate1Issue(ModelCenterViewModel modelCenter, ChangeIssueData arg)
    {
    }

    public virtual void SetupCandidateStaff(ModelCenterViewModel modelCenter, CandidateViewModel candidate)
    {
    }

    public virtual void SetupOpponent(ModelCenterViewModel modelCenter)
    {
    }

    public virtual void SetupOpponentBonuses(ModelCenterViewModel modelCenter)
    {
    }

    public virtual void SetupCandidatesStartingDistrict(ModelCenterViewModel modelCenter)
    {
    }

    public virtual void MoveAllStaffToStartingDistrict(ModelCenterViewModel modelCenter)
    {
    }

    public virtual void PrepareDistrictsReputation(ModelCenterViewModel modelCenter)
    {
    }

    public virtual void PrepareDistrictsScandal(ModelCenterViewModel modelCenter)
    {
    }

    public virtual void ResolveStartingBonuses(ModelCenterViewModel modelCenter)
    {
    }

    public virtual void PrepareDistrictFunds(ModelCenterViewModel modelCenter)
    {
    }

    public virtual void Reset(ModelCenterViewModel modelCenter)
    {
    }

    public virtual void SetupRandomStaff(ModelCenterViewModel modelCenter)
    {
    }

    public virtual void SetOpponentType(ModelCenterViewModel modelCenter, string arg)
    {
    }

    public virtual void SetDifficulty(ModelCenterViewModel modelCenter, string arg)
    {
    }

    public virtual void RandomizeCandidate1Bonuses(ModelCenterViewModel modelCenter)
    {
    }

    public virtual void FinalizeSetup(ModelCenterViewModel modelCenter)
    {
    }
    #endregion
}
