/*
 * A candidate model built on CandidateViewModelBase: it exposes the base's backing fields as
 * accessors and commands and adds helpers for money, staff and issues. WireCommands points each
 * command at the matching CandidateControllerBase handler, with this candidate as sender.
 * ParentCandidatesManager links the candidate to its manager, which Opponent, IsFirstCandidate and
 * the turn check in CandidateController rely on. Staff added to StaffList get this candidate as
 * ParentCandidate, which command cost, salary and replacement code read back.
 */
using System.Collections.Specialized;

public class CandidateViewModel : CandidateViewModelBase
{
    
    #region Constructors
    
    public CandidateViewModel(CandidateControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string Name
    {
        get { return this._NameProperty.Value; }
        set { this._NameProperty.Value = value; }
    }
    
    public virtual string CharacterId
    {
        get { return this._CharacterIdProperty.Value; }
        set { this._CharacterIdProperty.Value = value; }
    }
    
    public virtual string PlayerType
    {
        get { return this._PlayerTypeProperty.Value; }
        set { this._PlayerTypeProperty.Value = value; }
    }
    
    public virtual int StartingMoney
    {
        get { return this._StartingMoneyProperty.Value; }
        set { this._StartingMoneyProperty.Value = value; }
    }
    
    public virtual int Money
    {
        get { return this._MoneyProperty.Value; }
        set { this._MoneyProperty.Value = value; }
    }
    
    public virtual int CommandPoints
    {
        get { return this._CommandPointsProperty.Value; }
        set { this._CommandPointsProperty.Value = value; }
    }
    
    public virtual string StartingDistrict
    {
        get { return this._StartingDistrictProperty.Value; }
        set { this._StartingDistrictProperty.Value = value; }
    }
    
    public virtual string UniqueAction
    {
        get { return this._UniqueActionProperty.Value; }
        set { this._UniqueActionProperty.Value = value; }
    }
    
    public virtual int ReplaceStaffCount
    {
        get { return this._ReplaceStaffCountProperty.Value; }
        set { this._ReplaceStaffCountProperty.Value = value; }
    }
    
    public virtual int CorruptionPoints
    {
        get { return this._CorruptionPointsProperty.Value; }
        set { this._CorruptionPointsProperty.Value = value; }
    }
    
    public virtual int ScandalousActionCount
    {
        get { return this._ScandalousActionCountProperty.Value; }
        set { this._ScandalousActionCountProperty.Value = value; }
    }
    
    public virtual float CorruptionMultiplier
    {
        get { return this._CorruptionMultiplierProperty.Value; }
        set { this._CorruptionMultiplierProperty.Value = value; }
    }
    
    public virtual int Expenditures
    {
        get { return this._ExpendituresProperty.Value; }
        set { this._ExpendituresProperty.Value = value; }
    }
    
    public virtual int RaiseFundsAmount
    {
        get { return this._RaiseFundsAmountProperty.Value; }
        set { this._RaiseFundsAmountProperty.Value = value; }
    }
    
    public virtual int ScandalThreshold
    {
        get { return this._ScandalThresholdProperty.Value; }
        set { this._ScandalThresholdProperty.Value = value; }
    }
    
    public virtual ModelCollection<StaffViewModel> StaffList
    {
        get { return this._StaffListProperty; }
    }
    
    public virtual ModelCollection<IssueViewModel> Issues
    {
        get { return this._IssuesProperty; }
    }
    
    public virtual ModelCollection<CandidateBonusViewModel> Bonuses
    {
        get { return this._BonusesProperty; }
    }
    
    public virtual ModelCollection<StaffViewModel> StaffHistory
    {
        get { return this._StaffHistoryProperty; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Each command is stored in a base field and assigned in WireCommands.
    /// </summary>
    public virtual CommandWithSenderAndArgument<CandidateViewModel, StaffViewModel> SpendCommandPoints
    {
        get { return this._SpendCommandPoints; }
        set { this._SpendCommandPoints = value; }
    }
    
    public virtual CommandWithSenderAndArgument<CandidateViewModel, int> UseCommandPoints
    {
        get { return this._UseCommandPoints; }
        set { this._UseCommandPoints = value; }
    }
    
    public virtual CommandWithSenderAndArgument<CandidateViewModel, int> AddCommandPoints
    {
        get { return this._AddCommandPoints; }
        set { this._AddCommandPoints = value; }
    }
    
    public virtual CommandWithSenderAndArgument<CandidateViewModel, int> SetCommandPoints
    {
        get { return this._SetCommandPoints; }
        set { this._SetCommandPoints = value; }
    }
    
    public virtual CommandWithSenderAndArgument<CandidateViewModel, CandidateBonusViewModel> AddBonus
    {
        get { return this._AddBonus; }
        set { this._AddBonus = value; }
    }
    
    public virtual CommandWithSenderAndArgument<CandidateViewModel, IssueViewModel> AddIssue
    {
        get { return this._AddIssue; }
        set { this._AddIssue = value; }
    }
    
    public virtual CommandWithSender<CandidateViewModel> Clear
    {
        get { return this._Clear; }
        set { this._Clear = value; }
    }
    #endregion
    
    #region Bind and Initialize methods

    /// <summary>
    /// The controller is cast to the base type; the concrete CandidateController overrides supply
    /// the work.
    /// </summary>
    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        var candidate = (CandidateControllerBase)controller;
        this.SpendCommandPoints = new CommandWithSenderAndArgument<CandidateViewModel, StaffViewModel>(this, candidate.SpendCommandPoints);
        this.UseCommandPoints = new CommandWithSenderAndArgument<CandidateViewModel, int>(this, candidate.UseCommandPoints);
        this.AddCommandPoints = new CommandWithSenderAndArgument<CandidateViewModel, int>(this, candidate.AddCommandPoints);
        this.SetCommandPoints = new CommandWithSenderAndArgument<CandidateViewModel, int>(this, candidate.SetCommandPoints);
        this.AddBonus = new CommandWithSenderAndArgument<CandidateViewModel, CandidateBonusViewModel>(this, candidate.AddBonus);
        this.AddIssue = new CommandWithSenderAndArgument<CandidateViewModel, IssueViewModel>(this, candidate.AddIssue);
        this.Clear = new CommandWithSender<CandidateViewModel>(this, candidate.Clear);
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// Set from outside; Opponent and IsFirstCandidate throw a null reference until it is set.
    /// </summary>
    public CandidatesManagerViewModel ParentCandidatesManager { get; set; }

    /// <summary>
    /// Exposes the observable itself so a view can read its LastValue to tell the first value from
    /// a later change.
    /// </summary>
    public virtual P<int> MoneyProperty
    {
        get { return this._MoneyProperty; }
    }

    public virtual P<int> CommandPointsProperty
    {
        get { return this._CommandPointsProperty; }
    }

    /// <summary>
    /// Assigned by CandidatesManagerController from the character static data and may be null when
    /// no character matches the id, in which case CharacterAvatar throws.
    /// </summary>
    public CharacterStaticData CharacterData { get; set; }

    public string CharacterAvatar
    {
        get { return CharacterData.CharacterAvatar; }
    }

    public CandidateViewModel Opponent
    {
        // Assumes two candidates: Candidate1 gets Candidate2, and any other candidate gets
        // Candidate1.
        get { return this == ParentCandidatesManager.Candidate1 ? ParentCandidatesManager.Candidate2 : ParentCandidatesManager.Candidate1; }
    }

    public bool CanAfford(int amount)
    {
        // Equal amounts can be paid: Money 100 covers an amount of 100.
        return Money >= amount;
    }

    /// <summary>
    /// Does not call CanAfford, so the caller checks; Money 300 less 120 leaves 180 and adds 120 to
    /// Expenditures.
    /// </summary>
    public void Withdraw(int amount)
    {
        Money = Money - amount;
        Expenditures = Expenditures + amount;
    }

    public void ReplaceStaff(StaffViewModel staff)
    {
        // The count feeds ResolveReplacementCost, so each replacement raises the next one's price.
        ReplaceStaffCount = ReplaceStaffCount + 1;
        StaffHistory.Add(staff);
    }

    /// <summary>
    /// Sums the salaries of the current StaffList; no staff gives 0.
    /// </summary>
    public int TotalStaffDailySalary
    {
        get
        {
            int total = 0;
            foreach (StaffViewModel staff in StaffList)
            {
                total += staff.DailySalary;
            }
            return total;
        }
    }

    /// <summary>
    /// Returns the first match in StaffList order, or null.
    /// </summary>
    public StaffViewModel GetStaffWithType(StaffType type)
    {
        foreach (StaffViewModel staff in StaffList)
        {
            if (staff.Type == type)
            {
                return staff;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first staff with that Identifier, or null.
    /// </summary>
    public StaffViewModel FindStaffWithId(string staffId)
    {
        foreach (StaffViewModel staff in StaffList)
        {
            if (staff.Identifier == staffId)
            {
                return staff;
            }
        }
        return null;
    }

    public IssueViewModel FindIssue(string name)
    {
        foreach (IssueViewModel issue in Issues)
        {
            if (issue.Name == name)
            {
                return issue;
            }
        }
        return null;
    }

    // An issue off the platform counts for nothing.
    public int GetIssueValue(string name)
    {
        IssueViewModel issue = FindIssue(name);
        // A missing issue gives 0, the same as an issue whose value is 0.
        return issue == null ? 0 : issue.Value;
    }

    public bool IsFirstCandidate()
    {
        // Index 0 is the candidate added first in InitializeCandidates.
        return ParentCandidatesManager.GetCandidateIndex(this) == 0;
    }

    public bool IsAiControlled()
    {
        // PlayerType comes from the game variables when the candidate is created.
        return PlayerType == AI_PLAYER_TYPE;
    }

    protected override void StaffListCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
        base.StaffListCollectionChanged(args);
        // NewItems is null for removals and resets, and removed staff keep their old
        // ParentCandidate.
        if (args.NewItems != null)
        {
            foreach (StaffViewModel staff in args.NewItems)
            {
                staff.ParentCandidate = this;
            }
        }
    }
    #endregion

    #region Constants

    private const string AI_PLAYER_TYPE = "AI";
    #endregion
}
