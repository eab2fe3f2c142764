public class ScandalController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ScandalViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void CommitScandalWithChance(ScandalViewModel scandal)
    {
    }

    public virtual void CommitScandal(ScandalViewModel scandal)
    {
    }

    public virtual void ProcessUnchecked(ScandalViewModel scandal)
    {
    }

    public virtual void Reset(ScandalViewModel scandal)
    {
    }
    #endregion
}
