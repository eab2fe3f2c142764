/// <summary>
/// Makes distract-voters view models and holds the methods their budget and distract commands call;
/// both are virtual and do nothing here.
/// </summary>
public class DistractVotersController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new DistractVotersViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void SetBudget(DistractVotersViewModel distractVoters, int arg)
    {
    }

    public virtual void DoDistractVoters(DistractVotersViewModel distractVoters)
    {
    }
    #endregion
}
