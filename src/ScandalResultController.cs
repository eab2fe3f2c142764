/// <summary>
/// Creates empty ScandalResultViewModel instances and implements its Clear command, which sets both
/// flags back to false.
/// </summary>
public class ScandalResultController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ScandalResultViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void Clear(ScandalResultViewModel scandalResult)
    {
        scandalResult.Scandalous = false;
        scandalResult.ScandalRevealed = false;
    }
    #endregion
}
