/// <summary>
/// Controller for a candidate's funds. Use takes an amount off Available and never lets it go below
/// zero.
/// </summary>
public class FundsController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new FundsViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void Use(FundsViewModel funds, int arg)
    {
        // If Available is 500 and 800 is used, the result is 0, not -300.
        funds.Available = System.Math.Max(0, funds.Available - arg);
    }

    public virtual void Refill(FundsViewModel funds)
    {
    }

    public virtual void RefillBasedFromReputation(FundsViewModel funds)
    {
    }
    #endregion
}
