public class PatronController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new PatronViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void UpdateRelationship(PatronViewModel patron, UpdateRelationshipParams arg)
    {
    }
    #endregion
}
