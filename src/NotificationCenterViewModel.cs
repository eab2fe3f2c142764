/// <summary>
/// Holds the state behind the notification center: one ModelCenter reference and thirteen typed
/// collections, one for each kind of notification plus the opponent's action entries. Bind creates
/// the holder and the collections, and WireCommands then ties each command to the
/// NotificationCenterController method of the same name, passing this view model as sender, so
/// every add, remove or clear runs in the controller and edits these collections. The accessors
/// return the objects Bind made, so Bind must have run before any accessor or command touches them.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class NotificationCenterViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Holder for ModelCenter, null until Bind assigns it; no controller method reads or writes it,
    /// and Clear leaves it alone.
    /// </summary>
    public P<ModelCenterViewModel> _ModelCenterProperty;

    /// <summary>
    /// Action notifications; AddActionNotification and Clear are the only controller methods that
    /// change it.
    /// </summary>
    public ModelCollection<ActionNotificationViewModel> _ActionsProperty;

    /// <summary>
    /// Scandal notifications, changed by AddScandal, RemoveScandal and Clear.
    /// </summary>
    public ModelCollection<ScandalNotificationViewModel> _ScandalsProperty;

    /// <summary>
    /// District acquisition notifications, changed by AddDistrictAcquisition,
    /// RemoveDistrictAcquisition and Clear.
    /// </summary>
    public ModelCollection<DistrictAcquisitionNotificationViewModel> _DistrictAcquisitionsProperty;

    /// <summary>
    /// Holds FundsDepletedNotificationViewModel items under the name FundDepletedNotifs, which the
    /// controller's add, remove and Clear methods use.
    /// </summary>
    public ModelCollection<FundsDepletedNotificationViewModel> _FundDepletedNotifsProperty;

    /// <summary>
    /// Leading notifications; like the popular, influential, captured, lost-support and achievement
    /// lists after it, it has one add, one remove and Clear.
    /// </summary>
    public ModelCollection<LeadingNotificationViewModel> _LeadingNotifsProperty;

    public ModelCollection<PopularNotificationViewModel> _PopularNotifsProperty;

    public ModelCollection<InfluentialNotificationViewModel> _InfluentialNotifsProperty;

    /// <summary>
    /// Captured notifications, changed by AddCapturedNotification, RemoveCapturedNotification and
    /// Clear.
    /// </summary>
    public ModelCollection<CapturedNotificationViewModel> _CapturedNotifsProperty;

    /// <summary>
    /// Lost-support notifications, changed by their own add and remove and by Clear.
    /// </summary>
    public ModelCollection<LostSupportNotificationViewModel> _LostSupportNotifsProperty;

    public ModelCollection<AchievementNotificationViewModel> _AchievementNotifsProperty;

    /// <summary>
    /// Enemy-action notifications, which ProcessEnemyActionNotifications adds to besides the plain
    /// add and remove; ClearOpponentActions leaves them in place.
    /// </summary>
    public ModelCollection<EnemyActionNotificationViewModel> _EnemyActionNotifsProperty;

    /// <summary>
    /// Opponent event notifications, kept apart from the opponent's action entries.
    /// </summary>
    public ModelCollection<OpponentEventNotificationViewModel> _OpponentEventNotifsProperty;

    /// <summary>
    /// The opponent's action entries rather than notifications: AddOpponentAction keeps one per
    /// staff member, ProcessEnemyActionNotifications reads only their count, and
    /// ClearOpponentActions or Clear empties them.
    /// </summary>
    public ModelCollection<ActionEntryViewModel> _OpponentActionsProperty;
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// The controller and the initialize flag go straight to the base constructor; nothing here
    /// sets the fields, which wait for Bind.
    /// </summary>
    public NotificationCenterViewModel(NotificationCenterController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    /// <summary>
    /// Unlike the collections, ModelCenter has a setter and goes through the holder's Value.
    /// </summary>
    public virtual ModelCenterViewModel ModelCenter
    {
        // Reading before Bind has made the holder throws NullReferenceException.
        get { return this._ModelCenterProperty.Value; }
        // Replaces only the holder's Value, so the holder object itself stays the one Bind made.
        set { this._ModelCenterProperty.Value = value; }
    }
    
    /// <summary>
    /// Get-only, so callers edit the contents rather than swap the collection; a later Bind puts a
    /// new object in the field, and references taken earlier keep the old one.
    /// </summary>
    public virtual ModelCollection<ActionNotificationViewModel> Actions
    {
        get { return this._ActionsProperty; }
    }
    
    public virtual ModelCollection<ScandalNotificationViewModel> Scandals
    {
        get { return this._ScandalsProperty; }
    }
    
    public virtual ModelCollection<DistrictAcquisitionNotificationViewModel> DistrictAcquisitions
    {
        get { return this._DistrictAcquisitionsProperty; }
    }
    
    public virtual ModelCollection<FundsDepletedNotificationViewModel> FundDepletedNotifs
    {
        get { return this._FundDepletedNotifsProperty; }
    }
    
    public virtual ModelCollection<LeadingNotificationViewModel> LeadingNotifs
    {
        get { return this._LeadingNotifsProperty; }
    }
    
    public virtual ModelCollection<PopularNotificationViewModel> PopularNotifs
    {
        get { return this._PopularNotifsProperty; }
    }
    
    public virtual ModelCollection<InfluentialNotificationViewModel> InfluentialNotifs
    {
        get { return this._InfluentialNotifsProperty; }
    }
    
    public virtual ModelCollection<CapturedNotificationViewModel> CapturedNotifs
    {
        get { return this._CapturedNotifsProperty; }
    }
    
    public virtual ModelCollection<LostSupportNotificationViewModel> LostSupportNotifs
    {
        get { return this._LostSupportNotifsProperty; }
    }
    
    public virtual ModelCollection<AchievementNotificationViewModel> AchievementNotifs
    {
        get { return this._AchievementNotifsProperty; }
    }
    
    public virtual ModelCollection<EnemyActionNotificationViewModel> EnemyActionNotifs
    {
        get { return this._EnemyActionNotifsProperty; }
    }
    
    public virtual ModelCollection<OpponentEventNotificationViewModel> OpponentEventNotifs
    {
        get { return this._OpponentEventNotifsProperty; }
    }
    
    /// <summary>
    /// OpponentActions holds ActionEntryViewModel items, the only collection here whose items are
    /// not notification view models.
    /// </summary>
    public virtual ModelCollection<ActionEntryViewModel> OpponentActions
    {
        get { return this._OpponentActionsProperty; }
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Every command below is settable and stays null until WireCommands builds it with this view
    /// model as sender and the controller method of the same name as handler.
    /// </summary>
    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, ActionNotificationViewModel> AddActionNotification { get; set; }

    /// <summary>
    /// Argument commands carry the item to add or remove, while the sender tells the controller
    /// which center to edit.
    /// </summary>
    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, ScandalNotificationViewModel> AddScandal { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, ScandalNotificationViewModel> RemoveScandal { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, DistrictAcquisitionNotificationViewModel> AddDistrictAcquisition { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, DistrictAcquisitionNotificationViewModel> RemoveDistrictAcquisition { get; set; }

    /// <summary>
    /// Sender-only: the controller needs no argument to empty all thirteen collections of this
    /// center.
    /// </summary>
    public virtual CommandWithSender<NotificationCenterViewModel> Clear { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, FundsDepletedNotificationViewModel> AddFundDepletedNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, FundsDepletedNotificationViewModel> RemoveFundDepletedNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, LeadingNotificationViewModel> AddLeadingNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, LeadingNotificationViewModel> RemoveLeadingNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, PopularNotificationViewModel> AddPopularNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, PopularNotificationViewModel> RemovePopularNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, InfluentialNotificationViewModel> AddInfluentialNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, InfluentialNotificationViewModel> RemoveInfluentialNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, CapturedNotificationViewModel> AddCapturedNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, CapturedNotificationViewModel> RemoveCapturedNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, LostSupportNotificationViewModel> AddLostSupportNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, LostSupportNotificationViewModel> RemoveLostSupportNotification { get; set; }

    /// <summary>
    /// Achievement notifications have both an add and a remove command, unlike action
    /// notifications, which have only AddActionNotification.
    /// </summary>
    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, AchievementNotificationViewModel> AddAchievementNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, AchievementNotificationViewModel> RemoveAchievementNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, EnemyActionNotificationViewModel> AddEnemyActionNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, EnemyActionNotificationViewModel> RemoveEnemyActionNotification { get; set; }

    /// <summary>
    /// Sender-only; the controller turns this center's OpponentActions into at most one new
    /// enemy-action notification per call.
    /// </summary>
    public virtual CommandWithSender<NotificationCenterViewModel> ProcessEnemyActionNotifications { get; set; }

    /// <summary>
    /// The entry's StaffId decides which earlier entries the controller drops before adding it.
    /// </summary>
    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, ActionEntryViewModel> AddOpponentAction { get; set; }

    /// <summary>
    /// Takes the staff member rather than an entry; the controller builds a Nothing entry from it.
    /// </summary>
    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, StaffViewModel> AddOpponentNothingAction { get; set; }

    /// <summary>
    /// Drops the entries but leaves EnemyActionNotifs and the other collections as they are.
    /// </summary>
    public virtual CommandWithSender<NotificationCenterViewModel> ClearOpponentActions { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, OpponentEventNotificationViewModel> AddOpponentEventNotification { get; set; }

    public virtual CommandWithSenderAndArgument<NotificationCenterViewModel, OpponentEventNotificationViewModel> RemoveOpponentEventNotification { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    /// <summary>
    /// Builds the ModelCenter holder and all thirteen collections, each given this view model as
    /// owner and a name matching its accessor; running it again replaces every one with a new
    /// object.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        this._ModelCenterProperty = new P<ModelCenterViewModel>(this, "ModelCenter");
        this._ActionsProperty = new ModelCollection<ActionNotificationViewModel>(this, "Actions");
        this._ScandalsProperty = new ModelCollection<ScandalNotificationViewModel>(this, "Scandals");
        this._DistrictAcquisitionsProperty = new ModelCollection<DistrictAcquisitionNotificationViewModel>(this, "DistrictAcquisitions");
        this._FundDepletedNotifsProperty = new ModelCollection<FundsDepletedNotificationViewModel>(this, "FundDepletedNotifs");
        this._LeadingNotifsProperty = new ModelCollection<LeadingNotificationViewModel>(this, "LeadingNotifs");
        this._PopularNotifsProperty = new ModelCollection<PopularNotificationViewModel>(this, "PopularNotifs");
        this._InfluentialNotifsProperty = new ModelCollection<InfluentialNotificationViewModel>(this, "InfluentialNotifs");
        this._CapturedNotifsProperty = new ModelCollection<CapturedNotificationViewModel>(this, "CapturedNotifs");
        this._LostSupportNotifsProperty = new ModelCollection<LostSupportNotificationViewModel>(this, "LostSupportNotifs");
        this._AchievementNotifsProperty = new ModelCollection<AchievementNotificationViewModel>(this, "AchievementNotifs");
        this._EnemyActionNotifsProperty = new ModelCollection<EnemyActionNotificationViewModel>(this, "EnemyActionNotifs");
        this._OpponentEventNotifsProperty = new ModelCollection<OpponentEventNotificationViewModel>(this, "OpponentEventNotifs");
        this._OpponentActionsProperty = new ModelCollection<ActionEntryViewModel>(this, "OpponentActions");
    }

    /// <summary>
    /// Casts the controller first, so a controller of any other type throws InvalidCastException
    /// before any command is set.
    /// </summary>
    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        var notificationCenter = (NotificationCenterController)controller;
        // Each command pairs this view model, as sender, with the controller method whose first
        // parameter takes a NotificationCenterViewModel and whose second, where there is one,
        // takes the argument type.
        this.AddActionNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, ActionNotificationViewModel>(this, notificationCenter.AddActionNotification);
        this.AddScandal = new CommandWithSenderAndArgument<NotificationCenterViewModel, ScandalNotificationViewModel>(this, notificationCenter.AddScandal);
        this.RemoveScandal = new CommandWithSenderAndArgument<NotificationCenterViewModel, ScandalNotificationViewModel>(this, notificationCenter.RemoveScandal);
        this.AddDistrictAcquisition = new CommandWithSenderAndArgument<NotificationCenterViewModel, DistrictAcquisitionNotificationViewModel>(this, notificationCenter.AddDistrictAcquisition);
        this.RemoveDistrictAcquisition = new CommandWithSenderAndArgument<NotificationCenterViewModel, DistrictAcquisitionNotificationViewModel>(this, notificationCenter.RemoveDistrictAcquisition);
        // Clear, ProcessEnemyActionNotifications and ClearOpponentActions use CommandWithSender
        // because their controller methods take only the center.
        this.Clear = new CommandWithSender<NotificationCenterViewModel>(this, notificationCenter.Clear);
        this.AddFundDepletedNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, FundsDepletedNotificationViewModel>(this, notificationCenter.AddFundDepletedNotification);
        this.RemoveFundDepletedNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, FundsDepletedNotificationViewModel>(this, notificationCenter.RemoveFundDepletedNotification);
        this.AddLeadingNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, LeadingNotificationViewModel>(this, notificationCenter.AddLeadingNotification);
        this.RemoveLeadingNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, LeadingNotificationViewModel>(this, notificationCenter.RemoveLeadingNotification);
        this.AddPopularNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, PopularNotificationViewModel>(this, notificationCenter.AddPopularNotification);
        this.RemovePopularNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, PopularNotificationViewModel>(this, notificationCenter.RemovePopularNotification);
        this.AddInfluentialNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, InfluentialNotificationViewModel>(this, notificationCenter.AddInfluentialNotification);
        this.RemoveInfluentialNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, InfluentialNotificationViewModel>(this, notificationCenter.RemoveInfluentialNotification);
        this.AddCapturedNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, CapturedNotificationViewModel>(this, notificationCenter.AddCapturedNotification);
        this.RemoveCapturedNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, CapturedNotificationViewModel>(this, notificationCenter.RemoveCapturedNotification);
        this.AddLostSupportNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, LostSupportNotificationViewModel>(this, notificationCenter.AddLostSupportNotification);
        this.RemoveLostSupportNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, LostSupportNotificationViewModel>(this, notificationCenter.RemoveLostSupportNotification);
        this.AddAchievementNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, AchievementNotificationViewModel>(this, notificationCenter.AddAchievementNotification);
        this.RemoveAchievementNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, AchievementNotificationViewModel>(this, notificationCenter.RemoveAchievementNotification);
        this.AddEnemyActionNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, EnemyActionNotificationViewModel>(this, notificationCenter.AddEnemyActionNotification);
        this.RemoveEnemyActionNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, EnemyActionNotificationViewModel>(this, notificationCenter.RemoveEnemyActionNotification);
        this.ProcessEnemyActionNotifications = new CommandWithSender<NotificationCenterViewModel>(this, notificationCenter.ProcessEnemyActionNotifications);
        // AddOpponentAction is wired straight to the controller, so entries added through it
        // replace earlier ones for the same staff member.
        this.AddOpponentAction = new CommandWithSenderAndArgument<NotificationCenterViewModel, ActionEntryViewModel>(this, notificationCenter.AddOpponentAction);
        // The argument here is a StaffViewModel, matching AddOpponentNothingAction, which makes
        // the entry itself.
        this.AddOpponentNothingAction = new CommandWithSenderAndArgument<NotificationCenterViewModel, StaffViewModel>(this, notificationCenter.AddOpponentNothingAction);
        this.ClearOpponentActions = new CommandWithSender<NotificationCenterViewModel>(this, notificationCenter.ClearOpponentActions);
        this.AddOpponentEventNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, OpponentEventNotificationViewModel>(this, notificationCenter.AddOpponentEventNotification);
        // Each of the 28 commands declared above is assigned once in this method.
        this.RemoveOpponentEventNotification = new CommandWithSenderAndArgument<NotificationCenterViewModel, OpponentEventNotificationViewModel>(this, notificationCenter.RemoveOpponentEventNotification);
    }
    #endregion
}
