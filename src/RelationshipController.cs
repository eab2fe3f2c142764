/// <summary>
/// Only creates empty relationship view models; it adds no behaviour of its own.
/// </summary>
public class RelationshipController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new RelationshipViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }
    #endregion
}
