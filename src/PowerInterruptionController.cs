/// <summary>
/// Creates empty PowerInterruptionViewModel instances. It receives that view model's two commands
/// through the virtual methods SetBudget, which takes the new integer, and DoPowerInterruption.
/// </summary>
public class PowerInterruptionController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new PowerInterruptionViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void SetBudget(PowerInterruptionViewModel powerInterruption, int arg)
    {
    }

    public virtual void DoPowerInterruption(PowerInterruptionViewModel powerInterruption)
    {
    }
    #endregion
}
