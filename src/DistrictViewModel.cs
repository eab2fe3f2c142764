/*
 * Holds one district's state as observable properties and collections, with commands forwarded to
 * DistrictController and lookup and derived-value helpers used by views and controllers.
 * Per-candidate data such as reputation, funds, scandals and action counts sits in collections
 * whose items carry a CandidateId, and each Find method scans its collection in order, returning
 * the first match or null. Bind must run before any accessor, since it creates every backing
 * property and subscribes the handlers that point added patrons, concerns, reputations, scandals
 * and penalties back to this district. ParentDistrictsManager and RawData are set from outside;
 * LocalizedName and IsFundsSource reach through them.
 */
using System.Collections.Specialized;

using Game;

[DiagramInfoAttribute("PartyAnimals")]
public class DistrictViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _DistrictSetProperty;

    public P<int> _PopulationProperty;

    public P<string> _NameProperty;

    public P<string> _LastDayActionProperty;

    public P<string> _BlockedByProperty;

    public P<int> _BlockedCountProperty;

    public P<bool> _BlockedProperty;

    public P<string> _LastCampaignedCandidateProperty;

    public P<int> _CampaignPriceProperty;

    public P<int> _DecidedCampaignPriceProperty;

    public P<int> _BribePriceProperty;

    public P<int> _DecidedBribePriceProperty;

    public P<int> _BribeCountProperty;

    public P<bool> _SelectedProperty;

    public P<string> _LastUpdatedPatronProperty;

    public P<int> _UnaccountedVotersProperty;

    public P<string> _LastUpdatedConcernProperty;

    public P<int> _OwnershipSignalProperty;

    public P<int> _ReputationChangedSignalProperty;

    /// <summary>
    /// Holds plain strings, and Bind attaches no handler to it, so nothing here links its items
    /// back to the district.
    /// </summary>
    public ModelCollection<string> _NeighborsProperty;

    public ModelCollection<ConcernViewModel> _ConcernsProperty;

    public ModelCollection<PatronViewModel> _PatronsProperty;

    public ModelCollection<ScandalViewModel> _ScandalsProperty;

    public ModelCollection<ReputationViewModel> _ReputationCollectionProperty;

    public ModelCollection<PenaltyViewModel> _PenaltiesProperty;

    /// <summary>
    /// Funds, ActionCounts and LastDayActions get no CollectionChanged handler in Bind, so this
    /// class never gives their items a ParentDistrict.
    /// </summary>
    public ModelCollection<FundsViewModel> _FundsProperty;

    public ModelCollection<ActionCountViewModel> _ActionCountsProperty;

    public ModelCollection<LastDayActionViewModel> _LastDayActionsProperty;
    #endregion
    
    #region Constructors
    
    public DistrictViewModel(DistrictController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string DistrictSet
    {
        get { return this._DistrictSetProperty.Value; }
        set { this._DistrictSetProperty.Value = value; }
    }
    
    public virtual int Population
    {
        get { return this._PopulationProperty.Value; }
        set { this._PopulationProperty.Value = value; }
    }
    
    public virtual string Name
    {
        get { return this._NameProperty.Value; }
        set { this._NameProperty.Value = value; }
    }
    
    public virtual string LastDayAction
    {
        get { return this._LastDayActionProperty.Value; }
        set { this._LastDayActionProperty.Value = value; }
    }
    
    public virtual string BlockedBy
    {
        get { return this._BlockedByProperty.Value; }
        set { this._BlockedByProperty.Value = value; }
    }
    
    public virtual int BlockedCount
    {
        get { return this._BlockedCountProperty.Value; }
        set { this._BlockedCountProperty.Value = value; }
    }
    
    public virtual bool Blocked
    {
        get { return this._BlockedProperty.Value; }
        set { this._BlockedProperty.Value = value; }
    }
    
    public virtual string LastCampaignedCandidate
    {
        get { return this._LastCampaignedCandidateProperty.Value; }
        set { this._LastCampaignedCandidateProperty.Value = value; }
    }
    
    public virtual int CampaignPrice
    {
        get { return this._CampaignPriceProperty.Value; }
        set { this._CampaignPriceProperty.Value = value; }
    }
    
    public virtual int DecidedCampaignPrice
    {
        get { return this._DecidedCampaignPriceProperty.Value; }
        set { this._DecidedCampaignPriceProperty.Value = value; }
    }
    
    public virtual int BribePrice
    {
        get { return this._BribePriceProperty.Value; }
        set { this._BribePriceProperty.Value = value; }
    }
    
    public virtual int DecidedBribePrice
    {
        get { return this._DecidedBribePriceProperty.Value; }
        set { this._DecidedBribePriceProperty.Value = value; }
    }
    
    public virtual int BribeCount
    {
        get { return this._BribeCountProperty.Value; }
        set { this._BribeCountProperty.Value = value; }
    }
    
    public virtual bool Selected
    {
        get { return this._SelectedProperty.Value; }
        set { this._SelectedProperty.Value = value; }
    }
    
    public virtual string LastUpdatedPatron
    {
        get { return this._LastUpdatedPatronProperty.Value; }
        set { this._LastUpdatedPatronProperty.Value = value; }
    }
    
    public virtual int UnaccountedVoters
    {
        get { return this._UnaccountedVotersProperty.Value; }
        set { this._UnaccountedVotersProperty.Value = value; }
    }
    
    public virtual string LastUpdatedConcern
    {
        get { return this._LastUpdatedConcernProperty.Value; }
        set { this._LastUpdatedConcernProperty.Value = value; }
    }
    
    public virtual int OwnershipSignal
    {
        get { return this._OwnershipSignalProperty.Value; }
        set { this._OwnershipSignalProperty.Value = value; }
    }
    
    public virtual int ReputationChangedSignal
    {
        get { return this._ReputationChangedSignalProperty.Value; }
        set { this._ReputationChangedSignalProperty.Value = value; }
    }
    
    public virtual ModelCollection<string> Neighbors
    {
        get { return this._NeighborsProperty; }
    }
    
    public virtual ModelCollection<ConcernViewModel> Concerns
    {
        get { return this._ConcernsProperty; }
    }
    
    public virtual ModelCollection<PatronViewModel> Patrons
    {
        get { return this._PatronsProperty; }
    }
    
    public virtual ModelCollection<ScandalViewModel> Scandals
    {
        get { return this._ScandalsProperty; }
    }
    
    public virtual ModelCollection<ReputationViewModel> ReputationCollection
    {
        get { return this._ReputationCollectionProperty; }
    }
    
    public virtual ModelCollection<PenaltyViewModel> Penalties
    {
        get { return this._PenaltiesProperty; }
    }
    
    public virtual ModelCollection<FundsViewModel> Funds
    {
        get { return this._FundsProperty; }
    }
    
    public virtual ModelCollection<ActionCountViewModel> ActionCounts
    {
        get { return this._ActionCountsProperty; }
    }
    
    public virtual ModelCollection<LastDayActionViewModel> LastDayActions
    {
        get { return this._LastDayActionsProperty; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Each command is null until WireCommands binds it to the DistrictController method of the
    /// same name with this district as sender.
    /// </summary>
    public virtual CommandWithSender<DistrictViewModel> Prepare { get; set; }

    /// <summary>
    /// Carries a CandidateViewModel argument into the controller call, as the two acquisition
    /// commands below carry a string.
    /// </summary>
    public virtual CommandWithSenderAndArgument<DistrictViewModel, CandidateViewModel> ResetOnEndTurn { get; set; }

    public virtual CommandWithSender<DistrictViewModel> Clear { get; set; }

    public virtual CommandWithSenderAndArgument<DistrictViewModel, string> ProcessAcquisition { get; set; }

    public virtual CommandWithSenderAndArgument<DistrictViewModel, string> ProcessFullyOwnedAcquisition { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    /// <summary>
    /// Must run before any accessor, since each accessor reads a field that is null until this
    /// creates it. Running it again replaces every property and collection, dropping earlier values
    /// and the handlers tied to the old collections.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        this._DistrictSetProperty = new P<string>(this, "DistrictSet");
        this._PopulationProperty = new P<int>(this, "Population");
        this._NameProperty = new P<string>(this, "Name");
        this._LastDayActionProperty = new P<string>(this, "LastDayAction");
        this._BlockedByProperty = new P<string>(this, "BlockedBy");
        this._BlockedCountProperty = new P<int>(this, "BlockedCount");
        this._BlockedProperty = new P<bool>(this, "Blocked");
        this._LastCampaignedCandidateProperty = new P<string>(this, "LastCampaignedCandidate");
        this._CampaignPriceProperty = new P<int>(this, "CampaignPrice");
        this._DecidedCampaignPriceProperty = new P<int>(this, "DecidedCampaignPrice");
        this._BribePriceProperty = new P<int>(this, "BribePrice");
        this._DecidedBribePriceProperty = new P<int>(this, "DecidedBribePrice");
        this._BribeCountProperty = new P<int>(this, "BribeCount");
        this._SelectedProperty = new P<bool>(this, "Selected");
        this._LastUpdatedPatronProperty = new P<string>(this, "LastUpdatedPatron");
        this._UnaccountedVotersProperty = new P<int>(this, "UnaccountedVoters");
        this._LastUpdatedConcernProperty = new P<string>(this, "LastUpdatedConcern");
        this._OwnershipSignalProperty = new P<int>(this, "OwnershipSignal");
        this._ReputationChangedSignalProperty = new P<int>(this, "ReputationChangedSignal");
        this._NeighborsProperty = new ModelCollection<string>(this, "Neighbors");
        this._ConcernsProperty = new ModelCollection<ConcernViewModel>(this, "Concerns");
        // Handlers are attached before anything can be added in this method, so every item added
        // later gets its ParentDistrict set.
        this._ConcernsProperty.CollectionChanged += this.ConcernsCollectionChanged;
        this._PatronsProperty = new ModelCollection<PatronViewModel>(this, "Patrons");
        this._ScandalsProperty = new ModelCollection<ScandalViewModel>(this, "Scandals");
        this._ScandalsProperty.CollectionChanged += this.ScandalsCollectionChanged;
        this._ReputationCollectionProperty = new ModelCollection<ReputationViewModel>(this, "ReputationCollection");
        this._ReputationCollectionProperty.CollectionChanged += this.ReputationCollectionCollectionChanged;
        // The patrons handler is attached out of creation order, but still before Bind returns, so
        // no patron added afterward is missed.
        this._PatronsProperty.CollectionChanged += this.PatronsCollectionChanged;
        this._PenaltiesProperty = new ModelCollection<PenaltyViewModel>(this, "Penalties");
        this._PenaltiesProperty.CollectionChanged += this.PenaltiesCollectionChanged;
        this._FundsProperty = new ModelCollection<FundsViewModel>(this, "Funds");
        this._ActionCountsProperty = new ModelCollection<ActionCountViewModel>(this, "ActionCounts");
        this._LastDayActionsProperty = new ModelCollection<LastDayActionViewModel>(this, "LastDayActions");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException if the controller is not a DistrictController.
        var district = (DistrictController)controller;
        this.Prepare = new CommandWithSender<DistrictViewModel>(this, district.Prepare);
        this.ResetOnEndTurn = new CommandWithSenderAndArgument<DistrictViewModel, CandidateViewModel>(this, district.ResetOnEndTurn);
        this.Clear = new CommandWithSender<DistrictViewModel>(this, district.Clear);
        this.ProcessAcquisition = new CommandWithSenderAndArgument<DistrictViewModel, string>(this, district.ProcessAcquisition);
        this.ProcessFullyOwnedAcquisition = new CommandWithSenderAndArgument<DistrictViewModel, string>(this, district.ProcessFullyOwnedAcquisition);
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// Set from outside, not by Bind; IsFundsSource reaches the candidates through it, so it must
    /// be set before that call.
    /// </summary>
    public DistrictsManagerViewModel ParentDistrictsManager { get; set; }

    public DistrictData RawData { get; set; }

    /// <summary>
    /// Reads RawData on every access, so RawData must be set first.
    /// </summary>
    public string LocalizedName
    {
        get { return RawData.LocalizedDisplayName; }
    }

    /// <summary>
    /// No bounds are checked: a negative amount lowers the population, so 100 plus -30 gives 70,
    /// and the result may drop below zero.
    /// </summary>
    public void AddPopulation(int amount)
    {
        Population = Population + amount;
    }

    /// <summary>
    /// Returns the first entry for the candidate, or null if none; IsBailiwick and IsFullyOwned use
    /// the result without a null check, so both need an entry for the candidate.
    /// </summary>
    public ReputationViewModel FindReputation(string candidateId)
    {
        foreach (ReputationViewModel reputation in ReputationCollection)
        {
            if (reputation.CandidateId == candidateId)
            {
                return reputation;
            }
        }
        return null;
    }

    public FundsViewModel FindFunds(string candidateId)
    {
        foreach (FundsViewModel funds in Funds)
        {
            if (funds.CandidateId == candidateId)
            {
                return funds;
            }
        }
        return null;
    }

    // How many of the candidate's platform issues are among the district's concerns.
    public static int ResolveIssuesMatch(CandidateViewModel candidate, DistrictViewModel district)
    {
        int match = 0;
        foreach (IssueViewModel issue in candidate.Issues)
        {
            // Only the concern's presence counts, not its level; issues named A, B and C against
            // concerns B and C give 2, and an issue name listed twice counts twice.
            if (district.HasConcern(issue.Name))
            {
                ++match;
            }
        }
        return match;
    }

    /// <summary>
    /// Averages the candidate's relationship value over every patron: values 2, 4 and -3 sum to 3
    /// and give 1.0, and the float total keeps fractions, so 1 and 2 give 1.5.
    /// </summary>
    public float GetAveragePatronRelationship(string candidateId)
    {
        float total = 0;
        foreach (PatronViewModel patron in Patrons)
        {
            total += patron.FindRelationship(candidateId).Value;
        }
        // With no patrons the result is 0 instead of a division by zero.
        return Patrons.Count > 0 ? total / Patrons.Count : 0;
    }

    public ActionCountViewModel FindActionCount(string candidateId)
    {
        foreach (ActionCountViewModel actionCount in ActionCounts)
        {
            if (actionCount.CandidateId == candidateId)
            {
                return actionCount;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first scandal entry for the candidate or null; callers read DisplayCount from
    /// the result directly.
    /// </summary>
    public ScandalViewModel FindScandal(string candidateId)
    {
        foreach (ScandalViewModel scandal in Scandals)
        {
            if (scandal.CandidateId == candidateId)
            {
                return scandal;
            }
        }
        return null;
    }

    // The candidate's stronghold: at least half the district's voters are its own.
    public bool IsBailiwick(string candidateId)
    {
        // Population >> 1 halves with rounding down for a non-negative population, so 7 gives 3
        // and a reputation of 3 out of 7 voters qualifies; the test is >=, so exactly half counts.
        return FindReputation(candidateId).Value >= (Population >> 1);
    }

    // A district whose donors would give the candidate something.
    public bool IsFundsSource(string candidateId)
    {
        // Any positive expected amount qualifies and zero does not; the candidate is looked up by
        // identifier through ParentDistrictsManager.
        return RaiseFundsController.ComputeExpectedFunds(this, ParentDistrictsManager.ParentModelCenter.CandidatesManager.FindCandidate(candidateId)) > 0;
    }

    // Every voter of the district is the candidate's.
    public bool IsFullyOwned(string candidateId)
    {
        // Uses >=, so a reputation value above the population also counts as fully owned.
        return FindReputation(candidateId).Value >= Population;
    }

    public bool IsBlockadedBy(string candidateId)
    {
        // BlockedBy alone does not decide: while Blocked is false this returns false whatever
        // identifier BlockedBy holds.
        return Blocked && BlockedBy == candidateId;
    }

    public int UndecidedVoterCount
    {
        get
        {
            // Subtracts every reputation entry from the population, so 100 voters with reputations
            // 40 and 35 leave 25; the result is not clamped and goes negative when reputations sum
            // past the population.
            int undecided = Population;
            foreach (ReputationViewModel reputation in ReputationCollection)
            {
                undecided -= reputation.Value;
            }
            return undecided;
        }
    }

    public bool HasConcern(string concernName)
    {
        return FindConcern(concernName) != null;
    }

    public ConcernViewModel FindConcern(string concernName)
    {
        // String == compares ordinally and case-sensitively, and the first concern with the name
        // wins; a null result means the district has no such concern.
        foreach (ConcernViewModel concern in Concerns)
        {
            if (concern.Name == concernName)
            {
                return concern;
            }
        }
        return null;
    }

    public PatronViewModel FindPatronByType(PatronType type)
    {
        foreach (PatronViewModel patron in Patrons)
        {
            // Returns the first patron of the type, so if two share a type the later one is never
            // found here.
            if (patron.Type == type)
            {
                return patron;
            }
        }
        return null;
    }

    public PatronViewModel FindPatronById(string patronId)
    {
        foreach (PatronViewModel patron in Patrons)
        {
            if (patron.Identifier == patronId)
            {
                return patron;
            }
        }
        return null;
    }

    /// <summary>
    /// Runs on every change to Patrons, but handles only added items.
    /// </summary>
    protected virtual void PatronsCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
        // NewItems is null for removals and resets, so those change nothing and removed patrons
        // keep their ParentDistrict.
        if (args.NewItems != null)
        {
            foreach (PatronViewModel patron in args.NewItems)
            {
                patron.ParentDistrict = this;
            }
        }
    }

    protected virtual void ConcernsCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
        // Same handling as for patrons: added concerns point back to this district, removed ones
        // are left as they are.
        if (args.NewItems != null)
        {
            foreach (ConcernViewModel concern in args.NewItems)
            {
                concern.ParentDistrict = this;
            }
        }
    }

    protected virtual void ReputationCollectionCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
        // Same handling for added reputation entries; removals are ignored.
        if (args.NewItems != null)
        {
            foreach (ReputationViewModel reputation in args.NewItems)
            {
                reputation.ParentDistrict = this;
            }
        }
    }

    protected virtual void ScandalsCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
        // Same handling for added scandal entries; removals are ignored.
        if (args.NewItems != null)
        {
            foreach (ScandalViewModel scandal in args.NewItems)
            {
                scandal.ParentDistrict = this;
            }
        }
    }

    protected virtual void PenaltiesCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
        // Same handling for added penalties; removals are ignored.
        if (args.NewItems != null)
        {
            foreach (PenaltyViewModel penalty in args.NewItems)
            {
                penalty.ParentDistrict = this;
            }
        }
    }
    #endregion
}
