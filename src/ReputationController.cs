public class ReputationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ReputationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void Increase(ReputationViewModel reputation, int arg)
    {
    }

    public virtual void Decrease(ReputationViewModel reputation, int arg)
    {
    }

    public virtual void IncreaseSilently(ReputationViewModel reputation, int arg)
    {
    }

    public virtual void DecreaseSilently(ReputationViewModel reputation, int arg)
    {
    }
    #endregion
}
