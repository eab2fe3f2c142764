/// <summary>
/// Holds the tutorial manager's opened set name, an enabled flag and a collection of tutorial sets,
/// with four commands that forward to a TutorialManagerControllerBase subclass. Bind creates the
/// properties and the collection, WireCommands ties the commands to the controller, and Find looks
/// up a set by its Id.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class TutorialManagerViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _OpenedSetProperty;

    public P<bool> _TutorialsEnabledProperty;

    /// <summary>
    /// Sets exposes this collection through a getter only, so callers add and remove items rather
    /// than replace it.
    /// </summary>
    public ModelCollection<TutorialSetViewModel> _SetsProperty;
    #endregion
    
    #region Constructors
    
    public TutorialManagerViewModel(TutorialManagerControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string OpenedSet
    {
        get { return this._OpenedSetProperty.Value; }
        set { this._OpenedSetProperty.Value = value; }
    }
    
    public virtual bool TutorialsEnabled
    {
        get { return this._TutorialsEnabledProperty.Value; }
        set { this._TutorialsEnabledProperty.Value = value; }
    }
    
    public virtual ModelCollection<TutorialSetViewModel> Sets
    {
        get { return this._SetsProperty; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<TutorialManagerViewModel, string> Open { get; set; }

    public virtual CommandWithSenderAndArgument<TutorialManagerViewModel, bool> SetTutorialsEnabled { get; set; }

    public virtual CommandWithSenderAndArgument<TutorialManagerViewModel, string> AddSet { get; set; }

    public virtual CommandWithSender<TutorialManagerViewModel> ResetTutorialsForThisSession { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._OpenedSetProperty = new P<string>(this, "OpenedSet");
        this._TutorialsEnabledProperty = new P<bool>(this, "TutorialsEnabled");
        // Until Bind runs, Sets returns null and the other accessors throw NullReferenceException.
        this._SetsProperty = new ModelCollection<TutorialSetViewModel>(this, "Sets");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        var tutorialManager = (TutorialManagerControllerBase)controller;
        this.Open = new CommandWithSenderAndArgument<TutorialManagerViewModel, string>(this, tutorialManager.Open);
        this.SetTutorialsEnabled = new CommandWithSenderAndArgument<TutorialManagerViewModel, bool>(this, tutorialManager.SetTutorialsEnabled);
        this.AddSet = new CommandWithSenderAndArgument<TutorialManagerViewModel, string>(this, tutorialManager.AddSet);
        this.ResetTutorialsForThisSession = new CommandWithSender<TutorialManagerViewModel>(this, tutorialManager.ResetTutorialsForThisSession);
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// Searches Sets in order and returns the first set whose Id equals setId, so with duplicate
    /// ids the earliest wins. It returns null when none matches or the collection is empty.
    /// </summary>
    public TutorialSetViewModel Find(string setId)
    {
        foreach (TutorialSetViewModel set in Sets)
        {
            // String == compares by value, and a null setId matches a set whose Id is null.
            if (set.Id == setId)
            {
                return set;
            }
        }
        return null;
    }
    #endregion
}
