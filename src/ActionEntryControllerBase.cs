/// <summary>
/// Creates empty ActionEntryViewModel instances and casts each view model before handing it to the
/// subclass's InitializeActionEntry, so another view model type throws.
/// </summary>
public abstract class ActionEntryControllerBase : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ActionEntryViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeActionEntry((ActionEntryViewModel)viewModel);
    }

    public abstract void InitializeActionEntry(ActionEntryViewModel actionEntry);
    #endregion
}
