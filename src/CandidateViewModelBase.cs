using System.Runtime.CompilerServices;
using System.Collections.Specialized;
using UnityEngine;


/// <summary>
/// Generated view model for a candidate. Its properties and collections are assigned in Bind, not
/// in the constructors, so they stay null until Bind runs.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class CandidateViewModelBase : ViewModel
{
    
    
    #region Properties
    
    /// <summary>
    /// PName of Name property.
    /// </summary>
    public P<string> _NameProperty;

    /// <summary>
    /// PName of CharacterId property.
    /// </summary>
    public P<string> _CharacterIdProperty;

    /// <summary>
    /// PName of PlayerType property.
    /// </summary>
    public P<string> _PlayerTypeProperty;

    /// <summary>
    /// PName of StartingMoney property.
    /// </summary>
    public P<int> _StartingMoneyProperty;

    /// <summary>
    /// PName of Money property.
    /// </summary>
    public P<int> _MoneyProperty;

    /// <summary>
    /// PName of CommandPoints property.
    /// </summary>
    public P<int> _CommandPointsProperty;

    /// <summary>
    /// PName of StartingDistrict property.
    /// </summary>
    public P<string> _StartingDistrictProperty;

    /// <summary>
    /// PName of UniqueAction property.
    /// </summary>
    public P<string> _UniqueActionProperty;

    /// <summary>
    /// PName of ReplaceStaffCount property.
    /// </summary>
    public P<int> _ReplaceStaffCountProperty;

    /// <summary>
    /// PName of CorruptionPoints property.
    /// </summary>
    public P<int> _CorruptionPointsProperty;

    /// <summary>
    /// PName of ScandalousActionCount property.
    /// </summary>
    public P<int> _ScandalousActionCountProperty;

    /// <summary>
    /// PName of CorruptionMultiplier property.
    /// </summary>
    public P<float> _CorruptionMultiplierProperty;

    /// <summary>
    /// PName of Expenditures property.
    /// </summary>
    public P<int> _ExpendituresProperty;

    /// <summary>
    /// PName of RaiseFundsAmount property.
    /// </summary>
    public P<int> _RaiseFundsAmountProperty;

    /// <summary>
    /// PName of ScandalThreshold property.
    /// </summary>
    public P<int> _ScandalThresholdProperty;

    /// <summary>
    /// PName of StaffList collection.
    /// </summary>
    public ModelCollection<StaffViewModel> _StaffListProperty;

    /// <summary>
    /// PName of Issues collection.
    /// </summary>
    public ModelCollection<IssueViewModel> _IssuesProperty;

    /// <summary>
    /// PName of Bonuses collection.
    /// </summary>
    public ModelCollection<CandidateBonusViewModel> _BonusesProperty;

    /// <summary>
    /// PName of StaffHistory collection.
    /// </summary>
    public ModelCollection<StaffViewModel> _StaffHistoryProperty;
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Command for SpendCommandPoints behaviour.
    /// </summary>
    protected CommandWithSenderAndArgument<CandidateViewModel, StaffViewModel> _SpendCommandPoints;

    /// <summary>
    /// Command for UseCommandPoints behaviour.
    /// </summary>
    protected CommandWithSenderAndArgument<CandidateViewModel, int> _UseCommandPoints;

    /// <summary>
    /// Command for AddCommandPoints behaviour.
    /// </summary>
    protected CommandWithSenderAndArgument<CandidateViewModel, int> _AddCommandPoints;

    /// <summary>
    /// Command for SetCommandPoints behaviour.
    /// </summary>
    protected CommandWithSenderAndArgument<CandidateViewModel, int> _SetCommandPoints;

    /// <summary>
    /// Command for AddBonus behaviour.
    /// </summary>
    protected CommandWithSenderAndArgument<CandidateViewModel, CandidateBonusViewModel> _AddBonus;

    /// <summary>
    /// Command for AddIssue behaviour.
    /// </summary>
    protected CommandWithSenderAndArgument<CandidateViewModel, IssueViewModel> _AddIssue;

    /// <summary>
    /// Command for Clear behaviour.
    /// </summary>
    protected CommandWithSender<CandidateViewModel> _Clear;
    #endregion
    
    #region Constructors
    
    public CandidateViewModelBase(CandidateControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }

    /// <summary>
    /// Does no setup of its own. Every property and collection field waits for Bind.
    /// </summary>
    public CandidateViewModelBase()
    {
    }
    #endregion
    
    #region Bind and Initialize methods
    
    /// <summary>
    /// Initialize CandidateViewModel (override for manual initialization).
    /// </summary>
    public override void Bind()
    {
        // base.Bind runs before this class creates any of its own properties.
        base.Bind();

        // Properties
        this._NameProperty = new P<string>(this, "Name");
        // Each string given to P is the property name. It matches the field name without the
        // leading underscore and the Property suffix, so a rename must change both together.
        this._CharacterIdProperty = new P<string>(this, "CharacterId");
        this._PlayerTypeProperty = new P<string>(this, "PlayerType");
        this._StartingMoneyProperty = new P<int>(this, "StartingMoney");
        this._MoneyProperty = new P<int>(this, "Money");
        this._CommandPointsProperty = new P<int>(this, "CommandPoints");
        this._StartingDistrictProperty = new P<string>(this, "StartingDistrict");
        this._UniqueActionProperty = new P<string>(this, "UniqueAction");
        this._ReplaceStaffCountProperty = new P<int>(this, "ReplaceStaffCount");
        this._CorruptionPointsProperty = new P<int>(this, "CorruptionPoints");
        this._ScandalousActionCountProperty = new P<int>(this, "ScandalousActionCount");
        // This is the only float property; the rest are int or string.
        this._CorruptionMultiplierProperty = new P<float>(this, "CorruptionMultiplier");
        this._ExpendituresProperty = new P<int>(this, "Expenditures");
        this._RaiseFundsAmountProperty = new P<int>(this, "RaiseFundsAmount");
        this._ScandalThresholdProperty = new P<int>(this, "ScandalThreshold");
        this._StaffListProperty = new ModelCollection<StaffViewModel>(this, "StaffList");
        // Each collection gets its changed handler right after it is created, so the handler sees
        // every change made after Bind.
        this._StaffListProperty.CollectionChanged += this.StaffListCollectionChanged;
        this._IssuesProperty = new ModelCollection<IssueViewModel>(this, "Issues");
        this._IssuesProperty.CollectionChanged += this.IssuesCollectionChanged;
        this._BonusesProperty = new ModelCollection<CandidateBonusViewModel>(this, "Bonuses");
        this._BonusesProperty.CollectionChanged += this.BonusesCollectionChanged;
        // StaffHistory holds the same element type as StaffList, but it is a separate collection
        // with its own handler.
        this._StaffHistoryProperty = new ModelCollection<StaffViewModel>(this, "StaffHistory");
        this._StaffHistoryProperty.CollectionChanged += this.StaffHistoryCollectionChanged;
    }

    /// <summary>
    /// Empty hook. A subclass overrides it to react to StaffList changes; the args describe what
    /// was added, removed or replaced.
    /// </summary>
    protected virtual void StaffListCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
    }

    /// <summary>
    /// Empty hook called on every change to Issues.
    /// </summary>
    protected virtual void IssuesCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
    }

    /// <summary>
    /// Empty hook called on every change to Bonuses.
    /// </summary>
    protected virtual void BonusesCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
    }

    /// <summary>
    /// Empty hook called on every change to StaffHistory.
    /// </summary>
    protected virtual void StaffHistoryCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
    }
    #endregion
}
