/// <summary>
/// Holds the state that the persistence controller works with: the model center, the events system
/// and a file name. It also exposes five commands that forward to that controller. Bind creates the
/// property wrappers that the accessors read and write, and WireCommands builds each command around
/// this view model and one controller method, so both must run before any accessor or command is
/// used. Save and Load carry a string argument, while the three ProcessLoad commands carry only the
/// sender. LoadedGame is a plain auto-property outside the wrapped set, so setting it goes through
/// no P wrapper.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class PersistenceManagerViewModel : ViewModel
{
    
    #region Properties
    
    public P<ModelCenterViewModel> _ModelCenterProperty;

    public P<EventsSystemViewModel> _EventsSystemProperty;

    public P<string> _FileNameProperty;
    #endregion
    
    #region Constructors
    
    public PersistenceManagerViewModel(PersistenceManagerController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual ModelCenterViewModel ModelCenter
    {
        get { return this._ModelCenterProperty.Value; }
        set { this._ModelCenterProperty.Value = value; }
    }
    
    public virtual EventsSystemViewModel EventsSystem
    {
        get { return this._EventsSystemProperty.Value; }
        set { this._EventsSystemProperty.Value = value; }
    }
    
    public virtual string FileName
    {
        get { return this._FileNameProperty.Value; }
        set { this._FileNameProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<PersistenceManagerViewModel, string> Save { get; set; }

    public virtual CommandWithSenderAndArgument<PersistenceManagerViewModel, string> Load { get; set; }

    public virtual CommandWithSender<PersistenceManagerViewModel> ProcessLoad { get; set; }

    public virtual CommandWithSender<PersistenceManagerViewModel> ProcessLoadAfterMapLoaded { get; set; }

    public virtual CommandWithSender<PersistenceManagerViewModel> ProcessLoadCandidates { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // Each wrapper gets this view model as its owner and a name equal to its accessor's.
        // base.Bind runs first so that the base class finishes its own setup before these fields
        // exist; until then the fields are null and the accessors would throw
        // NullReferenceException.
        this._ModelCenterProperty = new P<ModelCenterViewModel>(this, "ModelCenter");
        this._EventsSystemProperty = new P<EventsSystemViewModel>(this, "EventsSystem");
        this._FileNameProperty = new P<string>(this, "FileName");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException if a controller of another type is passed, so this
        // view model can only be wired to a PersistenceManagerController.
        var persistenceManager = (PersistenceManagerController)controller;
        this.Save = new CommandWithSenderAndArgument<PersistenceManagerViewModel, string>(this, persistenceManager.Save);
        this.Load = new CommandWithSenderAndArgument<PersistenceManagerViewModel, string>(this, persistenceManager.Load);
        this.ProcessLoad = new CommandWithSender<PersistenceManagerViewModel>(this, persistenceManager.ProcessLoad);
        this.ProcessLoadAfterMapLoaded = new CommandWithSender<PersistenceManagerViewModel>(this, persistenceManager.ProcessLoadAfterMapLoaded);
        this.ProcessLoadCandidates = new CommandWithSender<PersistenceManagerViewModel>(this, persistenceManager.ProcessLoadCandidates);
    }
    #endregion
    
    #region Methods
    
    // The game being loaded, from its load until its state is restored; none otherwise.
    public Persistence.SavedGame LoadedGame { get; set; }
    #endregion
}
