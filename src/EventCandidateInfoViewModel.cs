/// <summary>
/// One candidate's state for one event entry; EventsSystemController.Reset makes one per candidate
/// for every entry.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class EventCandidateInfoViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Matched against a candidate's Identifier to find this record.
    /// </summary>
    public P<string> _CandidateIdProperty;

    /// <summary>
    /// Rises by one each time the event opens for this candidate; a non-repeating event opens at
    /// random only while this is 0.
    /// </summary>
    public P<int> _OpenCountProperty;

    /// <summary>
    /// When true, the event cannot open at random for this candidate, whatever the entry's own
    /// lock.
    /// </summary>
    public P<bool> _LockedProperty;

    /// <summary>
    /// Copied from the entry's Weight by Reset.
    /// </summary>
    public P<float> _WeightProperty;
    #endregion
    
    #region Constructors
    
    public EventCandidateInfoViewModel(EventCandidateInfoController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string CandidateId
    {
        get { return this._CandidateIdProperty.Value; }
        set { this._CandidateIdProperty.Value = value; }
    }
    
    public virtual int OpenCount
    {
        get { return this._OpenCountProperty.Value; }
        set { this._OpenCountProperty.Value = value; }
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
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._OpenCountProperty = new P<int>(this, "OpenCount");
        this._LockedProperty = new P<bool>(this, "Locked");
        this._WeightProperty = new P<float>(this, "Weight");
    }
    #endregion
}
