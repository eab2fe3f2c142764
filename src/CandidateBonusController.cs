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

    public static float GetTotalBonusRate(ModelCollection<CandidateBonusViewModel> bonuses, Game.CandidateBonusType bonusType)
    {
        float total = 0;
        foreach (CandidateBonusViewModel bonus in bonuses)
        {
            if (bonus.Type == bonusType.Name)
            {
                total += bonus.Data.GetParameterAsFloat("BonusRate");
            }
        }
        return total;
    }

    public CandidateBonusViewModel CreateCandidateBonus()
    {
        return (CandidateBonusViewModel)Create();
    }
    #endregion
}
