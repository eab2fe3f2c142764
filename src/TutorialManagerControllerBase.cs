/// <summary>
/// Abstract controller for the tutorial manager: it creates an empty TutorialManagerViewModel and
/// passes each view model to InitializeTutorialManager, which subclasses must supply.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public abstract class TutorialManagerControllerBase : Controller
{
    
    #region Methods
    
    public abstract void InitializeTutorialManager(TutorialManagerViewModel tutorialManager);

    public override ViewModel CreateEmpty()
    {
        return new TutorialManagerViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
        // A view model of another type makes this cast throw InvalidCastException.
        InitializeTutorialManager((TutorialManagerViewModel)viewModel);
    }

    /// <summary>
    /// Open and the three handlers below do nothing here until a subclass overrides them.
    /// </summary>
    public virtual void Open(TutorialManagerViewModel tutorialManager, string arg)
    {
    }

    public virtual void SetTutorialsEnabled(TutorialManagerViewModel tutorialManager, bool arg)
    {
    }

    public virtual void AddSet(TutorialManagerViewModel tutorialManager, string arg)
    {
    }

    public virtual void ResetTutorialsForThisSession(TutorialManagerViewModel tutorialManager)
    {
    }
    #endregion
}
