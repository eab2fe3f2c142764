/// <summary>
/// Creates parameter view models. CreateEmpty passes false for initialize, and CreateParameter
/// casts the base Create result to ParameterViewModel.
/// </summary>
public class ParameterController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ParameterViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public ParameterViewModel CreateParameter()
    {
        return (ParameterViewModel)Create();
    }
    #endregion
}
