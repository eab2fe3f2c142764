/// <summary>
/// Runtime state of one event: values copied from its EventData by
/// EventsSystemController.Initialize, its choices in data order, and one info per candidate made by
/// Reset. The events system reads Locked, Weight and Repeating together with the candidate's info
/// to decide whether the entry can open. It matches the entry to its data and instances by EventId.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class EventEntryViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Key shared with EventData and EventInstanceViewModel; lookups match on it exactly.
    /// </summary>
    public P<string> _EventIdProperty;

    public P<string> _TypeProperty;

    public P<string> _GroupIdProperty;

    public P<string> _RendererIdProperty;

    public P<string> _SequenceNameProperty;

    public P<int> _SequenceNumberProperty;

    /// <summary>
    /// Copied from the data's text by Initialize.
    /// </summary>
    public P<string> _TextProperty;

    public P<string> _ImageProperty;

    /// <summary>
    /// When true, the entry may open again for a candidate who has already had it.
    /// </summary>
    public P<bool> _RepeatingProperty;

    /// <summary>
    /// Starts as the inverse of the data's Enabled flag. Validate recomputes it and also locks
    /// entries whose target district is not on the current map.
    /// </summary>
    public P<bool> _LockedProperty;

    /// <summary>
    /// Relative odds in the random pick, not a probability. With open weights 2, 1 and 1, this
    /// entry, weighted 2, is picked half the time. A weight of 0 or less never opens at random.
    /// </summary>
    public P<float> _WeightProperty;

    /// <summary>
    /// Filled in data order, so index i matches the data's choice i.
    /// </summary>
    public ModelCollection<EventChoiceViewModel> _ChoicesProperty;

    /// <summary>
    /// Emptied and refilled by Reset; if a candidate has no info here, the events system's lookups
    /// throw.
    /// </summary>
    public ModelCollection<EventCandidateInfoViewModel> _CandidateInfosProperty;
    #endregion
    
    #region Constructors
    
    public EventEntryViewModel(EventEntryController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string EventId
    {
        get { return this._EventIdProperty.Value; }
        set { this._EventIdProperty.Value = value; }
    }
    
    public virtual string Type
    {
        get { return this._TypeProperty.Value; }
        set { this._TypeProperty.Value = value; }
    }
    
    public virtual string GroupId
    {
        get { return this._GroupIdProperty.Value; }
        set { this._GroupIdProperty.Value = value; }
    }
    
    public virtual string RendererId
    {
        get { return this._RendererIdProperty.Value; }
        set { this._RendererIdProperty.Value = value; }
    }
    
    public virtual string SequenceName
    {
        get { return this._SequenceNameProperty.Value; }
        set { this._SequenceNameProperty.Value = value; }
    }
    
    public virtual int SequenceNumber
    {
        get { return this._SequenceNumberProperty.Value; }
        set { this._SequenceNumberProperty.Value = value; }
    }
    
    public virtual string Text
    {
        get { return this._TextProperty.Value; }
        set { this._TextProperty.Value = value; }
    }
    
    public virtual string Image
    {
        get { return this._ImageProperty.Value; }
        set { this._ImageProperty.Value = value; }
    }
    
    public virtual bool Repeating
    {
        get { return this._RepeatingProperty.Value; }
        set { this._RepeatingProperty.Value = value; }
    }
    
    public virtual bool Locked
    {
        get { return this._LockedProperty.Value; }
        set { this._LockedProperty.Value = value; }
    }
    
    public virtual float Weight
    {
        get { return this._WeightProperty.Value; }
        set { this._WeightProperty.Value = value; }
    }
    
    public virtual ModelCollection<EventChoiceViewModel> Choices
    {
        get { return this._ChoicesProperty; }
    }
    
    public virtual ModelCollection<EventCandidateInfoViewModel> CandidateInfos
    {
        get { return this._CandidateInfosProperty; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._EventIdProperty = new P<string>(this, "EventId");
        this._TypeProperty = new P<string>(this, "Type");
        this._GroupIdProperty = new P<string>(this, "GroupId");
        this._RendererIdProperty = new P<string>(this, "RendererId");
        this._SequenceNameProperty = new P<string>(this, "SequenceName");
        this._SequenceNumberProperty = new P<int>(this, "SequenceNumber");
        this._TextProperty = new P<string>(this, "Text");
        this._ImageProperty = new P<string>(this, "Image");
        this._RepeatingProperty = new P<bool>(this, "Repeating");
        this._LockedProperty = new P<bool>(this, "Locked");
        this._WeightProperty = new P<float>(this, "Weight");
        this._ChoicesProperty = new ModelCollection<EventChoiceViewModel>(this, "Choices");
        this._CandidateInfosProperty = new ModelCollection<EventCandidateInfoViewModel>(this, "CandidateInfos");
    }
    #endregion
}
