/// <summary>
/// Holds everything about one staff member as named wrappers created in Bind. That covers type,
/// name, pay, loyalty and district, the remaining move and action counts with their maximums, and
/// the command price. It also covers terror and disable state, avatars, sound signals and a bonus
/// collection. Three commands bound to StaffController move the staff member, spending a move,
/// spending an action, or spending nothing. The methods region decides whether the staff member can
/// move or act, and computes the daily salary from the parent candidate's bonuses, so
/// ParentCandidate must be set before DailySalary is read.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class StaffViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// This is the base figure; DailySalary adds the candidate's bonuses to it on every read.
    /// </summary>
    public P<int> _SalaryProperty;

    public P<bool> _SalaryPaidProperty;

    public P<int> _LoyaltyProperty;

    public P<StaffType> _TypeProperty;

    public P<string> _NameProperty;

    public P<string> _CurrentDistrictProperty;

    public P<string> _AvatarProperty;

    /// <summary>
    /// moveCount and actionCount are the uses left. StaffController.ChangeDistrict lowers moveCount
    /// by one, and SetStaffData fills maxMoveCount and maxActionCount from the type's static data.
    /// </summary>
    public P<int> _moveCountProperty;

    public P<int> _actionCountProperty;

    public P<int> _maxMoveCountProperty;

    public P<int> _maxActionCountProperty;

    public P<int> _CommandPriceProperty;

    /// <summary>
    /// These counts are kept apart from the Terrorized and Disabled flags; CanMove and
    /// CanExecuteActions read only the flags.
    /// </summary>
    public P<int> _TerrorCountProperty;

    public P<int> _DisableCountProperty;

    /// <summary>
    /// CanExecuteActions requires this to be zero or below, so any positive value blocks actions
    /// but not moves.
    /// </summary>
    public P<int> _ActionTurnsCountProperty;

    public P<string> _CharacterAvatarProperty;

    public P<string> _AbilityDescriptionProperty;

    public P<string> _MoveSoundSignalProperty;

    public P<string> _ResponseSoundSignalProperty;

    public P<bool> _TerrorizedProperty;

    public P<bool> _DisabledProperty;

    /// <summary>
    /// Unlike the other fields this is a collection, read through Bonuses, which has no setter.
    /// </summary>
    public ModelCollection<CandidateBonusViewModel> _BonusesProperty;
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// StaffController.CreateEmpty passes false for initialize.
    /// </summary>
    public StaffViewModel(StaffController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual int Salary
    {
        get { return this._SalaryProperty.Value; }
        set { this._SalaryProperty.Value = value; }
    }
    
    public virtual bool SalaryPaid
    {
        get { return this._SalaryPaidProperty.Value; }
        set { this._SalaryPaidProperty.Value = value; }
    }
    
    public virtual int Loyalty
    {
        get { return this._LoyaltyProperty.Value; }
        set { this._LoyaltyProperty.Value = value; }
    }
    
    public virtual StaffType Type
    {
        get { return this._TypeProperty.Value; }
        set { this._TypeProperty.Value = value; }
    }
    
    public virtual string Name
    {
        get { return this._NameProperty.Value; }
        set { this._NameProperty.Value = value; }
    }
    
    public virtual string CurrentDistrict
    {
        get { return this._CurrentDistrictProperty.Value; }
        set { this._CurrentDistrictProperty.Value = value; }
    }
    
    public virtual string Avatar
    {
        get { return this._AvatarProperty.Value; }
        set { this._AvatarProperty.Value = value; }
    }
    
    public virtual int moveCount
    {
        get { return this._moveCountProperty.Value; }
        set { this._moveCountProperty.Value = value; }
    }
    
    public virtual int actionCount
    {
        get { return this._actionCountProperty.Value; }
        set { this._actionCountProperty.Value = value; }
    }
    
    public virtual int maxMoveCount
    {
        get { return this._maxMoveCountProperty.Value; }
        set { this._maxMoveCountProperty.Value = value; }
    }
    
    public virtual int maxActionCount
    {
        get { return this._maxActionCountProperty.Value; }
        set { this._maxActionCountProperty.Value = value; }
    }
    
    public virtual int CommandPrice
    {
        get { return this._CommandPriceProperty.Value; }
        set { this._CommandPriceProperty.Value = value; }
    }
    
    public virtual int TerrorCount
    {
        get { return this._TerrorCountProperty.Value; }
        set { this._TerrorCountProperty.Value = value; }
    }
    
    public virtual int DisableCount
    {
        get { return this._DisableCountProperty.Value; }
        set { this._DisableCountProperty.Value = value; }
    }
    
    public virtual int ActionTurnsCount
    {
        get { return this._ActionTurnsCountProperty.Value; }
        set { this._ActionTurnsCountProperty.Value = value; }
    }
    
    public virtual string CharacterAvatar
    {
        get { return this._CharacterAvatarProperty.Value; }
        set { this._CharacterAvatarProperty.Value = value; }
    }
    
    public virtual string AbilityDescription
    {
        get { return this._AbilityDescriptionProperty.Value; }
        set { this._AbilityDescriptionProperty.Value = value; }
    }
    
    public virtual string MoveSoundSignal
    {
        get { return this._MoveSoundSignalProperty.Value; }
        set { this._MoveSoundSignalProperty.Value = value; }
    }
    
    public virtual string ResponseSoundSignal
    {
        get { return this._ResponseSoundSignalProperty.Value; }
        set { this._ResponseSoundSignalProperty.Value = value; }
    }
    
    public virtual bool Terrorized
    {
        get { return this._TerrorizedProperty.Value; }
        set { this._TerrorizedProperty.Value = value; }
    }
    
    public virtual bool Disabled
    {
        get { return this._DisabledProperty.Value; }
        set { this._DisabledProperty.Value = value; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// All three take a district string. ChangeDistrict spends a move, ChangeDistrictUsingAction
    /// spends an action, and MoveInstantly spends nothing.
    /// </summary>
    public virtual CommandWithSenderAndArgument<StaffViewModel, string> ChangeDistrict { get; set; }

    public virtual CommandWithSenderAndArgument<StaffViewModel, string> MoveInstantly { get; set; }

    public virtual CommandWithSenderAndArgument<StaffViewModel, string> ChangeDistrictUsingAction { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._SalaryProperty = new P<int>(this, "Salary");
        this._SalaryPaidProperty = new P<bool>(this, "SalaryPaid");
        this._LoyaltyProperty = new P<int>(this, "Loyalty");
        this._TypeProperty = new P<StaffType>(this, "Type");
        this._NameProperty = new P<string>(this, "Name");
        this._CurrentDistrictProperty = new P<string>(this, "CurrentDistrict");
        this._AvatarProperty = new P<string>(this, "Avatar");
        this._moveCountProperty = new P<int>(this, "moveCount");
        this._actionCountProperty = new P<int>(this, "actionCount");
        this._maxMoveCountProperty = new P<int>(this, "maxMoveCount");
        this._maxActionCountProperty = new P<int>(this, "maxActionCount");
        this._CommandPriceProperty = new P<int>(this, "CommandPrice");
        this._TerrorCountProperty = new P<int>(this, "TerrorCount");
        this._DisableCountProperty = new P<int>(this, "DisableCount");
        this._ActionTurnsCountProperty = new P<int>(this, "ActionTurnsCount");
        this._CharacterAvatarProperty = new P<string>(this, "CharacterAvatar");
        this._AbilityDescriptionProperty = new P<string>(this, "AbilityDescription");
        this._MoveSoundSignalProperty = new P<string>(this, "MoveSoundSignal");
        this._ResponseSoundSignalProperty = new P<string>(this, "ResponseSoundSignal");
        this._TerrorizedProperty = new P<bool>(this, "Terrorized");
        this._DisabledProperty = new P<bool>(this, "Disabled");
        this._BonusesProperty = new ModelCollection<CandidateBonusViewModel>(this, "Bonuses");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException for any other controller type.
        var staff = (StaffController)controller;
        this.ChangeDistrict = new CommandWithSenderAndArgument<StaffViewModel, string>(this, staff.ChangeDistrict);
        this.MoveInstantly = new CommandWithSenderAndArgument<StaffViewModel, string>(this, staff.MoveInstantly);
        this.ChangeDistrictUsingAction = new CommandWithSenderAndArgument<StaffViewModel, string>(this, staff.ChangeDistrictUsingAction);
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// Not a wrapped property, so Bind does not create it and it stays null until assigned.
    /// DailySalary, StaffController.ChangeDistrictUsingAction and the Politico branch of action
    /// resolution all dereference it.
    /// </summary>
    public CandidateViewModel ParentCandidate { get; set; }

    // The actions add a staff member's own bonuses to the candidate's.
    public virtual ModelCollection<CandidateBonusViewModel> Bonuses
    {
        get { return this._BonusesProperty; }
    }

    // Commanded this turn and neither disabled nor scared stiff.
    public bool CanMove()
    {
        // A staff member with moveCount 1 who is neither disabled nor terrorized can move; after
        // one ChangeDistrict the count is 0 and this returns false.
        return moveCount > 0 && !Disabled && !Terrorized;
    }

    public bool CanExecuteActions()
    {
        // Makes the same checks as CanMove, applied to the action count, and also requires
        // ActionTurnsCount to be zero or less; actionCount 2 with ActionTurnsCount 1 gives false.
        return actionCount > 0 && !Disabled && !Terrorized && ActionTurnsCount <= 0;
    }

    public string LocalizedAbilityDescription
    {
        // Looks up the translation keyed by the StaffAbilities/ prefix plus AbilityDescription,
        // which SetStaffData copies from static data.
        get { return Game.LocalizationCenter.GetTranslation("StaffAbilities/" + AbilityDescription); }
    }

    // The salary with the candidate's flat salary bonuses, then its percentage ones.
    public int DailySalary
    {
        get
        {
            int flat = 0;
            // Flat bonuses are matched by the bonus type's Name string, and each one's Amount
            // parameter is added up.
            foreach (CandidateBonusViewModel bonus in ParentCandidate.Bonuses)
            {
                if (bonus.Type == Game.CandidateBonusType.SALARY_MODIFIER.Name)
                {
                    flat += bonus.Data.GetParameterAsInt("Amount");
                }
            }
            float rate = CandidateBonusController.GetTotalBonusRate(ParentCandidate.Bonuses, Game.CandidateBonusType.STAFF_PERCENTAGE_SALARY_MODIFIER);
            // With Salary 10, flat 2 and rate 0.5, the result is (10 + 2) * 1.5 = 18. The cast
            // truncates toward zero and Max keeps the result at 0 or above, so a rate of -1.2
            // gives -2.4, then -2, then 0.
            return System.Math.Max(0, (int)((Salary + flat) * (1 + rate)));
        }
    }
    #endregion
}
