/// <summary>
/// Holds the state and commands of the events system: the current event entry, candidate, event
/// instance and model center, the opened event's id and target district as strings, and the list of
/// event entries. Bind creates one P wrapper per property, and each accessor reads or writes that
/// wrapper's Value, so Bind must run before any accessor is used. WireCommands binds every command
/// to the method of the same name on an EventsSystemController, with this view-model as sender.
/// DataCenter is a plain auto-property, outside that wrapper scheme.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class EventsSystemViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Like the other P fields here, this stays null until Bind assigns it, so an accessor used
    /// earlier throws a NullReferenceException.
    /// </summary>
    public P<EventEntryViewModel> _CurrentEventProperty;

    public P<CandidateViewModel> _CurrentCandidateProperty;

    public P<ModelCenterViewModel> _ModelCenterProperty;

    public P<EventInstanceViewModel> _CurrentEventInstanceProperty;

    public P<string> _OpenedEventProperty;

    public P<string> _OpenedEventTargetDistrictProperty;

    /// <summary>
    /// The collection instance itself is created only in Bind, since Entries exposes no setter.
    /// </summary>
    public ModelCollection<EventEntryViewModel> _EntriesProperty;
    #endregion
    
    #region Constructors
    
    public EventsSystemViewModel(EventsSystemController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    /// <summary>
    /// Each accessor goes through its P field's Value and never touches a backing field of its own.
    /// </summary>
    public virtual EventEntryViewModel CurrentEvent
    {
        get { return this._CurrentEventProperty.Value; }
        set { this._CurrentEventProperty.Value = value; }
    }
    
    public virtual CandidateViewModel CurrentCandidate
    {
        get { return this._CurrentCandidateProperty.Value; }
        set { this._CurrentCandidateProperty.Value = value; }
    }
    
    public virtual ModelCenterViewModel ModelCenter
    {
        get { return this._ModelCenterProperty.Value; }
        set { this._ModelCenterProperty.Value = value; }
    }
    
    public virtual EventInstanceViewModel CurrentEventInstance
    {
        get { return this._CurrentEventInstanceProperty.Value; }
        set { this._CurrentEventInstanceProperty.Value = value; }
    }
    
    public virtual string OpenedEvent
    {
        get { return this._OpenedEventProperty.Value; }
        set { this._OpenedEventProperty.Value = value; }
    }
    
    public virtual string OpenedEventTargetDistrict
    {
        get { return this._OpenedEventTargetDistrictProperty.Value; }
        set { this._OpenedEventTargetDistrictProperty.Value = value; }
    }
    
    /// <summary>
    /// Callers change the entries through the returned collection; the reference cannot be replaced
    /// from outside.
    /// </summary>
    public virtual ModelCollection<EventEntryViewModel> Entries
    {
        get { return this._EntriesProperty; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSender<EventsSystemViewModel> Initialize { get; set; }

    public virtual CommandWithSender<EventsSystemViewModel> Reset { get; set; }

    public virtual CommandWithSender<EventsSystemViewModel> Validate { get; set; }

    /// <summary>
    /// Unlike Initialize, Reset and Validate, this command carries a candidate argument through to
    /// the controller.
    /// </summary>
    public virtual CommandWithSenderAndArgument<EventsSystemViewModel, CandidateViewModel> OpenRandomEvent { get; set; }

    public virtual CommandWithSenderAndArgument<EventsSystemViewModel, string> ExecuteChoice { get; set; }

    public virtual CommandWithSender<EventsSystemViewModel> ProcessChoiceConditions { get; set; }

    public virtual CommandWithSenderAndArgument<EventsSystemViewModel, string> OpenEvent { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // Each wrapper gets this view-model as owner and a name that matches the accessor exposing
        // it; keep the names in step when renaming an accessor.
        this._CurrentEventProperty = new P<EventEntryViewModel>(this, "CurrentEvent");
        this._CurrentCandidateProperty = new P<CandidateViewModel>(this, "CurrentCandidate");
        this._ModelCenterProperty = new P<ModelCenterViewModel>(this, "ModelCenter");
        this._CurrentEventInstanceProperty = new P<EventInstanceViewModel>(this, "CurrentEventInstance");
        this._OpenedEventProperty = new P<string>(this, "OpenedEvent");
        this._OpenedEventTargetDistrictProperty = new P<string>(this, "OpenedEventTargetDistrict");
        this._EntriesProperty = new ModelCollection<EventEntryViewModel>(this, "Entries");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws an InvalidCastException if the view-model was built with any other kind
        // of controller.
        var eventsSystem = (EventsSystemController)controller;
        this.Initialize = new CommandWithSender<EventsSystemViewModel>(this, eventsSystem.Initialize);
        this.Reset = new CommandWithSender<EventsSystemViewModel>(this, eventsSystem.Reset);
        this.Validate = new CommandWithSender<EventsSystemViewModel>(this, eventsSystem.Validate);
        this.OpenRandomEvent = new CommandWithSenderAndArgument<EventsSystemViewModel, CandidateViewModel>(this, eventsSystem.OpenRandomEvent);
        this.ExecuteChoice = new CommandWithSenderAndArgument<EventsSystemViewModel, string>(this, eventsSystem.ExecuteChoice);
        this.ProcessChoiceConditions = new CommandWithSender<EventsSystemViewModel>(this, eventsSystem.ProcessChoiceConditions);
        this.OpenEvent = new CommandWithSenderAndArgument<EventsSystemViewModel, string>(this, eventsSystem.OpenEvent);
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// Bind does not set this, so it stays null until something assigns it.
    /// </summary>
    public Game.EventDataCenter DataCenter { get; set; }
    #endregion
}
