/*
 * Holds one candidate's standing in a district as observable values: the current value, a previous
 * value and a view signal. Each value is a P<T> that Bind creates, and the accessors read and
 * write through those fields. WireCommands points four int-argument commands at the
 * ReputationController's Increase, Decrease, IncreaseSilently and DecreaseSilently. Opponent finds
 * the other entry in the parent district's reputation collection.
 */
using System.Linq;

[DiagramInfoAttribute("PartyAnimals")]
public class ReputationViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _CandidateIdProperty;

    public P<int> _ValueProperty;

    public P<int> _PreviousValueProperty;

    public P<int> _ViewSignalProperty;
    #endregion
    
    #region Constructors
    
    public ReputationViewModel(ReputationController controller, bool initialize = true) : 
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
    
    public virtual int Value
    {
        get { return this._ValueProperty.Value; }
        set { this._ValueProperty.Value = value; }
    }
    
    public virtual int PreviousValue
    {
        get { return this._PreviousValueProperty.Value; }
        set { this._PreviousValueProperty.Value = value; }
    }
    
    public virtual int ViewSignal
    {
        get { return this._ViewSignalProperty.Value; }
        set { this._ViewSignalProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<ReputationViewModel, int> Increase { get; set; }

    public virtual CommandWithSenderAndArgument<ReputationViewModel, int> Decrease { get; set; }

    public virtual CommandWithSenderAndArgument<ReputationViewModel, int> IncreaseSilently { get; set; }

    public virtual CommandWithSenderAndArgument<ReputationViewModel, int> DecreaseSilently { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        // base.Bind runs before the four properties are created, each under the same name as its
        // accessor; the accessors dereference these fields, so they work only after Bind.
        base.Bind();

        this._CandidateIdProperty = new P<string>(this, "CandidateId");
        this._ValueProperty = new P<int>(this, "Value");
        this._PreviousValueProperty = new P<int>(this, "PreviousValue");
        this._ViewSignalProperty = new P<int>(this, "ViewSignal");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast requires a ReputationController; any other controller type throws
        // InvalidCastException here, before any command is wired.
        var reputation = (ReputationController)controller;
        this.Increase = new CommandWithSenderAndArgument<ReputationViewModel, int>(this, reputation.Increase);
        this.Decrease = new CommandWithSenderAndArgument<ReputationViewModel, int>(this, reputation.Decrease);
        this.IncreaseSilently = new CommandWithSenderAndArgument<ReputationViewModel, int>(this, reputation.IncreaseSilently);
        this.DecreaseSilently = new CommandWithSenderAndArgument<ReputationViewModel, int>(this, reputation.DecreaseSilently);
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// Set from outside this class; Opponent dereferences it, so it must be assigned before
    /// Opponent is read.
    /// </summary>
    public DistrictViewModel ParentDistrict { get; set; }

    // The other candidate's reputation in the same district.
    public ReputationViewModel Opponent
    {
        // Returns the first entry that is not this instance; with no other entry First throws
        // InvalidOperationException, and with more than two entries whichever other comes first
        // wins.
        get { return ParentDistrict.ReputationCollection.First(reputation => reputation != this); }
    }
    #endregion
}
