/// <summary>
/// Creates empty Kapitan relationship models; initializing one does nothing further.
/// </summary>
public class KapitanRelationshipController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new KapitanRelationshipViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
