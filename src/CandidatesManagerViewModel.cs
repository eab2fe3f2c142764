/*
 * Holds the candidates' shared state: the current candidate, the campaign manager and the ordered
 * collection of candidates, plus one command for each controller action. Bind creates the property
 * objects and subscribes to changes in the collection, so the accessors work only after Bind has
 * run. WireCommands then binds each command to the CandidatesManagerController method of the same
 * name, passing this model as the sender. Candidate1 and Candidate2 are just the first two entries
 * of the collection, and each candidate added to it gets this model as its parent.
 */
using System.Collections.Specialized;

[DiagramInfoAttribute("PartyAnimals")]
public class CandidatesManagerViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Backing property for CurrentCandidate. It is null until Bind creates it, so reading or
    /// writing CurrentCandidate before Bind throws a NullReferenceException.
    /// </summary>
    public P<CandidateViewModel> _CurrentCandidateProperty;

    public P<CampaignManagerViewModel> _CampaignManagerProperty;

    /// <summary>
    /// Backing collection for Candidates. Its order matters: index 0 is Candidate1 and index 1 is
    /// Candidate2.
    /// </summary>
    public ModelCollection<CandidateViewModel> _CandidatesProperty;
    #endregion
    
    #region Constructors
    
    public CandidatesManagerViewModel(CandidatesManagerController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    /// <summary>
    /// The candidate whose turn it is. CandidatesManagerView compares it with Candidate2 to choose
    /// between starting the second turn and ending the day.
    /// </summary>
    public virtual CandidateViewModel CurrentCandidate
    {
        get { return this._CurrentCandidateProperty.Value; }
        set { this._CurrentCandidateProperty.Value = value; }
    }
    
    /// <summary>
    /// Source of the day counters. CandidatesManagerView derives the day number as TotalDays -
    /// DayCount + 1, so with 30 total days and 30 still counted it is day 1, and with 24 left it is
    /// day 7, which ends a week.
    /// </summary>
    public virtual CampaignManagerViewModel CampaignManager
    {
        get { return this._CampaignManagerProperty.Value; }
        set { this._CampaignManagerProperty.Value = value; }
    }
    
    /// <summary>
    /// There is no setter: callers change the contents, not the collection that Bind created and
    /// subscribed to.
    /// </summary>
    public virtual ModelCollection<CandidateViewModel> Candidates
    {
        get { return this._CandidatesProperty; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Each command stays null until WireCommands runs. Executing one calls the controller method
    /// of the same name with this model as the sender, plus the argument for the
    /// WithSenderAndArgument kinds.
    /// </summary>
    public virtual CommandWithSender<CandidatesManagerViewModel> InitializeCandidates { get; set; }

    public virtual CommandWithSender<CandidatesManagerViewModel> SwitchTurn { get; set; }

    public virtual CommandWithSender<CandidatesManagerViewModel> InitialSwitchTurn { get; set; }

    public virtual CommandWithSenderAndArgument<CandidatesManagerViewModel, DistrictViewModel> ResolveDistrictCaptureEffects { get; set; }

    public virtual CommandWithSenderAndArgument<CandidatesManagerViewModel, string> SetPlayerCandidateName { get; set; }

    public virtual CommandWithSenderAndArgument<CandidatesManagerViewModel, string> SetPlayerCharacterId { get; set; }

    public virtual CommandWithSenderAndArgument<CandidatesManagerViewModel, string> SetCandidate1UniqueAction { get; set; }

    public virtual CommandWithSenderAndArgument<CandidatesManagerViewModel, int> SetCandidate1StartingFunds { get; set; }

    public virtual CommandWithSender<CandidatesManagerViewModel> ClearCandidate1Bonus { get; set; }

    public virtual CommandWithSenderAndArgument<CandidatesManagerViewModel, CandidateBonusViewModel> AddCandidate1Bonus { get; set; }

    public virtual CommandWithSender<CandidatesManagerViewModel> AssignCommandPoints { get; set; }

    public virtual CommandWithSender<CandidatesManagerViewModel> EndDay { get; set; }

    public virtual CommandWithSender<CandidatesManagerViewModel> Reset { get; set; }

    public virtual CommandWithSender<CandidatesManagerViewModel> RunStartOfTurnProcesses { get; set; }

    public virtual CommandWithSender<CandidatesManagerViewModel> MarkAllStaffAsUnpaid { get; set; }

    public virtual CommandWithSenderAndArgument<CandidatesManagerViewModel, StaffViewModel> PaySalary { get; set; }

    public virtual CommandWithSenderAndArgument<CandidatesManagerViewModel, StaffViewModel> ConsumeAction { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    /// <summary>
    /// base.Bind runs first, then the property objects are created. The CollectionChanged
    /// subscription comes last so that it attaches to the collection just built.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        this._CurrentCandidateProperty = new P<CandidateViewModel>(this, "CurrentCandidate");
        this._CampaignManagerProperty = new P<CampaignManagerViewModel>(this, "CampaignManager");
        this._CandidatesProperty = new ModelCollection<CandidateViewModel>(this, "Candidates");
        // Keeps the ParentCandidatesManager of each added candidate pointing at this model.
        this._CandidatesProperty.CollectionChanged += this.CandidatesCollectionChanged;
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // Passing a controller of any other type makes this cast throw an InvalidCastException.
        var candidatesManager = (CandidatesManagerController)controller;
        this.InitializeCandidates = new CommandWithSender<CandidatesManagerViewModel>(this, candidatesManager.InitializeCandidates);
        this.SwitchTurn = new CommandWithSender<CandidatesManagerViewModel>(this, candidatesManager.SwitchTurn);
        this.InitialSwitchTurn = new CommandWithSender<CandidatesManagerViewModel>(this, candidatesManager.InitialSwitchTurn);
        this.ResolveDistrictCaptureEffects = new CommandWithSenderAndArgument<CandidatesManagerViewModel, DistrictViewModel>(this, candidatesManager.ResolveDistrictCaptureEffects);
        this.SetPlayerCandidateName = new CommandWithSenderAndArgument<CandidatesManagerViewModel, string>(this, candidatesManager.SetPlayerCandidateName);
        this.SetPlayerCharacterId = new CommandWithSenderAndArgument<CandidatesManagerViewModel, string>(this, candidatesManager.SetPlayerCharacterId);
        this.SetCandidate1UniqueAction = new CommandWithSenderAndArgument<CandidatesManagerViewModel, string>(this, candidatesManager.SetCandidate1UniqueAction);
        this.SetCandidate1StartingFunds = new CommandWithSenderAndArgument<CandidatesManagerViewModel, int>(this, candidatesManager.SetCandidate1StartingFunds);
        this.ClearCandidate1Bonus = new CommandWithSender<CandidatesManagerViewModel>(this, candidatesManager.ClearCandidate1Bonus);
        this.AddCandidate1Bonus = new CommandWithSenderAndArgument<CandidatesManagerViewModel, CandidateBonusViewModel>(this, candidatesManager.AddCandidate1Bonus);
        this.AssignCommandPoints = new CommandWithSender<CandidatesManagerViewModel>(this, candidatesManager.AssignCommandPoints);
        this.EndDay = new CommandWithSender<CandidatesManagerViewModel>(this, candidatesManager.EndDay);
        this.Reset = new CommandWithSender<CandidatesManagerViewModel>(this, candidatesManager.Reset);
        this.RunStartOfTurnProcesses = new CommandWithSender<CandidatesManagerViewModel>(this, candidatesManager.RunStartOfTurnProcesses);
        this.MarkAllStaffAsUnpaid = new CommandWithSender<CandidatesManagerViewModel>(this, candidatesManager.MarkAllStaffAsUnpaid);
        this.PaySalary = new CommandWithSenderAndArgument<CandidatesManagerViewModel, StaffViewModel>(this, candidatesManager.PaySalary);
        this.ConsumeAction = new CommandWithSenderAndArgument<CandidatesManagerViewModel, StaffViewModel>(this, candidatesManager.ConsumeAction);
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// Assigned from outside and null until then. CandidatesSplashView reaches the districts
    /// through it.
    /// </summary>
    public ModelCenterViewModel ParentModelCenter { get; set; }

    /// <summary>
    /// Returns null instead of throwing while the collection is empty. With exactly one candidate,
    /// Candidate1 is that candidate and Candidate2 is null.
    /// </summary>
    public virtual CandidateViewModel Candidate1
    {
        get { return Candidates.Count > 0 ? Candidates[0] : null; }
    }

    public virtual CandidateViewModel Candidate2
    {
        get { return Candidates.Count > 1 ? Candidates[1] : null; }
    }

    /// <summary>
    /// IndexOf gives 0 for Candidate1, 1 for Candidate2 and -1 for a candidate not in the
    /// collection.
    /// </summary>
    public int GetCandidateIndex(CandidateViewModel candidate)
    {
        return Candidates.IndexOf(candidate);
    }

    /// <summary>
    /// Linear search by Identifier using ordinal string equality. The first match wins if two
    /// candidates share an id, and an id that no candidate has gives null.
    /// </summary>
    public CandidateViewModel FindCandidate(string candidateId)
    {
        foreach (CandidateViewModel candidate in Candidates)
        {
            if (candidate.Identifier == candidateId)
            {
                return candidate;
            }
        }
        return null;
    }

    /// <summary>
    /// Only new items are handled. The null check covers changes such as removals that carry no new
    /// items.
    /// </summary>
    protected virtual void CandidatesCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
        if (args.NewItems != null)
        {
            foreach (CandidateViewModel candidate in args.NewItems)
            {
                candidate.ParentCandidatesManager = this;
            }
        }
    }
    #endregion
}
