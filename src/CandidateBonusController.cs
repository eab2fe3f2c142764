/// <summary>
/// Creates candidate bonus view models and sums bonus rates. GetTotalBonusRate compares each
/// bonus's Type string with the type's Name and adds the matching "BonusRate" parameters.
/// </summary>
public class CandidateBonusController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        // Passes false for initialize, so the empty model is returned without initialization.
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
            // Example: two matching bonuses with rates 0.1 and 0.25 give 0.35; an empty collection
            // or no match gives 0.
            if (bonus.Type == bonusType.Name)
            {
                total += bonus.Data.GetParameterAsFloat("BonusRate");
            }
        }
        return total;
    }

    // A bonus view model for the setup screens, made without the container's controller.
    public static CandidateBonusViewModel CreateNonBindedCandidateBonus(Game.CandidateBonusData data)
    {
        // The creator gets new controllers made here rather than ones resolved from the container.
        return new Game.CandidateBonusCreator(new CandidateBonusController(), new ParameterController()).Create(data);
    }

    public CandidateBonusViewModel CreateCandidateBonus()
    {
        return (CandidateBonusViewModel)Create();
    }
    #endregion
}
