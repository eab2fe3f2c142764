/// <summary>
/// Holds a link to the model center and a collection of game events, both created in Bind.
/// WireCommands binds the AddGameEvent command to the controller's method, so executing the command
/// appends one event.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class GameTrackerViewModel : ViewModel
{
    
    #region Properties
    
    public P<ModelCenterViewModel> _ModelCenterProperty;

    public ModelCollection<GameEventViewModel> _GameEventsProperty;
    #endregion
    
    #region Constructors
    
    public GameTrackerViewModel(GameTrackerController controller, bool initialize = true) : 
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
    
    /// <summary>
    /// The accessor is read-only, so callers change the collection in place, as adding and clearing
    /// events do, and never replace it.
    /// </summary>
    public virtual ModelCollection<GameEventViewModel> GameEvents
    {
        get { return this._GameEventsProperty; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<GameTrackerViewModel, GameEventViewModel> AddGameEvent { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._ModelCenterProperty = new P<ModelCenterViewModel>(this, "ModelCenter");
        this._GameEventsProperty = new ModelCollection<GameEventViewModel>(this, "GameEvents");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast needs this view model to be wired to a GameTrackerController; any other
        // controller throws InvalidCastException here.
        var gameTracker = (GameTrackerController)controller;
        this.AddGameEvent = new CommandWithSenderAndArgument<GameTrackerViewModel, GameEventViewModel>(this, gameTracker.AddGameEvent);
    }
    #endregion
}
