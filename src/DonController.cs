/// <summary>
/// Makes DonViewModel instances through CreateEmpty; Initialize and the DoDon handler have empty
/// bodies.
/// </summary>
public class DonController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new DonViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void DoDon(DonViewModel don)
    {
    }
    #endregion
}
