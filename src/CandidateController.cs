public class CandidateController : CandidateControllerBase
{

    #region Methods
    
    public override void InitializeCandidate(CandidateViewModel candidate)
    {

    }

    public override void AddBonus(CandidateViewModel candidate, CandidateBonusViewModel candidateBonus)
    {
        candidate.Bonuses.Add(candidateBonus);
    }
    #endregion
}
