/// <summary>
/// Abstract controller for tutorial sets: CreateTutorialSet resolves the TutorialSetController from
/// the game container and casts what its Create returns, while InitializeTutorialSet is left to
/// subclasses.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public abstract class TutorialSetControllerBase : Controller
{
    
    #region Methods
    
    public abstract void InitializeTutorialSet(TutorialSetViewModel tutorialSet);

    public override ViewModel CreateEmpty()
    {
        return new TutorialSetViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeTutorialSet((TutorialSetViewModel)viewModel);
    }

    public static TutorialSetViewModel CreateTutorialSet()
    {
        return (TutorialSetViewModel)GameManager.Container.Resolve<TutorialSetController>().Create();
    }
    #endregion
}
