/// <summary>
/// Turns notification commands into edits of a notification center's collections. Every method
/// works on the center passed in as its first argument, which the view model's commands supply as
/// their sender, while Initialize separately keeps the initialized view model in
/// NotificationCenter. Most methods add or remove one item in the collection of its kind, and Clear
/// empties all thirteen collections. Opponent activity takes two steps: AddOpponentAction and
/// AddOpponentNothingAction gather entries keyed by staff member, and
/// ProcessEnemyActionNotifications then adds one enemy-action notification whenever entries exist.
/// </summary>
public class NotificationCenterController : Controller
{

    #region Methods
    
    /// <summary>
    /// Passes false for initialize straight to the base view model constructor, giving a blank
    /// center tied to this controller.
    /// </summary>
    public override ViewModel CreateEmpty()
    {
        return new NotificationCenterViewModel(this, false);
    }

    // The scene's notification center, to which the game's rules add what the player must hear of.
    public NotificationCenterViewModel NotificationCenter { get; private set; }

    /// <summary>
    /// Each call overwrites NotificationCenter with the given model, and a view model of another
    /// type fails the cast with InvalidCastException.
    /// </summary>
    public override void Initialize(ViewModel viewModel)
    {
        NotificationCenter = (NotificationCenterViewModel)viewModel;
    }

    /// <summary>
    /// Action notifications leave their collection only through Clear, as no method here removes
    /// one.
    /// </summary>
    public virtual void AddActionNotification(NotificationCenterViewModel notificationCenter, ActionNotificationViewModel arg)
    {
        notificationCenter.Actions.Add(arg);
    }

    /// <summary>
    /// This and the add and remove pairs after it each touch a single collection and do no checks
    /// of their own, neither for duplicates nor for whether the item is present.
    /// </summary>
    public virtual void AddScandal(NotificationCenterViewModel notificationCenter, ScandalNotificationViewModel arg)
    {
        notificationCenter.Scandals.Add(arg);
    }

    public virtual void RemoveScandal(NotificationCenterViewModel notificationCenter, ScandalNotificationViewModel arg)
    {
        notificationCenter.Scandals.Remove(arg);
    }

    public virtual void AddDistrictAcquisition(NotificationCenterViewModel notificationCenter, DistrictAcquisitionNotificationViewModel arg)
    {
        notificationCenter.DistrictAcquisitions.Add(arg);
    }

    public virtual void RemoveDistrictAcquisition(NotificationCenterViewModel notificationCenter, DistrictAcquisitionNotificationViewModel arg)
    {
        notificationCenter.DistrictAcquisitions.Remove(arg);
    }

    /// <summary>
    /// Empties every notification collection and the opponent entries too, but leaves ModelCenter
    /// untouched.
    /// </summary>
    public virtual void Clear(NotificationCenterViewModel notificationCenter)
    {
        notificationCenter.Actions.Clear();
        notificationCenter.Scandals.Clear();
        notificationCenter.DistrictAcquisitions.Clear();
        notificationCenter.FundDepletedNotifs.Clear();
        notificationCenter.LeadingNotifs.Clear();
        notificationCenter.PopularNotifs.Clear();
        notificationCenter.InfluentialNotifs.Clear();
        notificationCenter.CapturedNotifs.Clear();
        notificationCenter.LostSupportNotifs.Clear();
        notificationCenter.AchievementNotifs.Clear();
        notificationCenter.EnemyActionNotifs.Clear();
        notificationCenter.OpponentEventNotifs.Clear();
        // Dropping the entries here means a later ProcessEnemyActionNotifications adds nothing
        // until new entries arrive.
        notificationCenter.OpponentActions.Clear();
    }

    public virtual void AddFundDepletedNotification(NotificationCenterViewModel notificationCenter, FundsDepletedNotificationViewModel arg)
    {
        notificationCenter.FundDepletedNotifs.Add(arg);
    }

    public virtual void RemoveFundDepletedNotification(NotificationCenterViewModel notificationCenter, FundsDepletedNotificationViewModel arg)
    {
        notificationCenter.FundDepletedNotifs.Remove(arg);
    }

    public virtual void AddLeadingNotification(NotificationCenterViewModel notificationCenter, LeadingNotificationViewModel arg)
    {
        notificationCenter.LeadingNotifs.Add(arg);
    }

    public virtual void RemoveLeadingNotification(NotificationCenterViewModel notificationCenter, LeadingNotificationViewModel arg)
    {
        notificationCenter.LeadingNotifs.Remove(arg);
    }

    public virtual void AddPopularNotification(NotificationCenterViewModel notificationCenter, PopularNotificationViewModel arg)
    {
        notificationCenter.PopularNotifs.Add(arg);
    }

    public virtual void RemovePopularNotification(NotificationCenterViewModel notificationCenter, PopularNotificationViewModel arg)
    {
        notificationCenter.PopularNotifs.Remove(arg);
    }

    public virtual void AddInfluentialNotification(NotificationCenterViewModel notificationCenter, InfluentialNotificationViewModel arg)
    {
        notificationCenter.InfluentialNotifs.Add(arg);
    }

    public virtual void RemoveInfluentialNotification(NotificationCenterViewModel notificationCenter, InfluentialNotificationViewModel arg)
    {
        notificationCenter.InfluentialNotifs.Remove(arg);
    }

    public virtual void AddCapturedNotification(NotificationCenterViewModel notificationCenter, CapturedNotificationViewModel arg)
    {
        notificationCenter.CapturedNotifs.Add(arg);
    }

    public virtual void RemoveCapturedNotification(NotificationCenterViewModel notificationCenter, CapturedNotificationViewModel arg)
    {
        notificationCenter.CapturedNotifs.Remove(arg);
    }

    public virtual void AddLostSupportNotification(NotificationCenterViewModel notificationCenter, LostSupportNotificationViewModel arg)
    {
        notificationCenter.LostSupportNotifs.Add(arg);
    }

    public virtual void RemoveLostSupportNotification(NotificationCenterViewModel notificationCenter, LostSupportNotificationViewModel arg)
    {
        notificationCenter.LostSupportNotifs.Remove(arg);
    }

    public virtual void AddAchievementNotification(NotificationCenterViewModel notificationCenter, AchievementNotificationViewModel arg)
    {
        notificationCenter.AchievementNotifs.Add(arg);
    }

    public virtual void RemoveAchievementNotification(NotificationCenterViewModel notificationCenter, AchievementNotificationViewModel arg)
    {
        notificationCenter.AchievementNotifs.Remove(arg);
    }

    public virtual void AddEnemyActionNotification(NotificationCenterViewModel notificationCenter, EnemyActionNotificationViewModel arg)
    {
        notificationCenter.EnemyActionNotifs.Add(arg);
    }

    public virtual void RemoveEnemyActionNotification(NotificationCenterViewModel notificationCenter, EnemyActionNotificationViewModel arg)
    {
        notificationCenter.EnemyActionNotifs.Remove(arg);
    }

    /// <summary>
    /// OpponentActions stays as it is, so each call while entries remain adds another enemy-action
    /// notification; emptying the entries is left to ClearOpponentActions or Clear.
    /// </summary>
    public virtual void ProcessEnemyActionNotifications(NotificationCenterViewModel notificationCenter)
    {
        // The opponent's turn left something to tell only when one of its staff acted.
        if (notificationCenter.OpponentActions.Count > 0)
        {
            // Create returns the base view model type, hence the cast, and the notification is
            // made through the container's controller rather than built here.
            var notification = (EnemyActionNotificationViewModel)GameManager.Container.Resolve<EnemyActionNotificationController>().Create();
            // The notification gets no copy of the entries, only this link to the center that
            // holds them.
            notification.ParentNotificationCenter = notificationCenter;
            AddEnemyActionNotification(notificationCenter, notification);
        }
    }

    public virtual void AddOpponentAction(NotificationCenterViewModel notificationCenter, ActionEntryViewModel arg)
    {
        // One entry a staff member: a later action of the same staff member takes the place of the earlier one.
        for (int i = notificationCenter.OpponentActions.Count - 1; i >= 0; --i)
        {
            // The scan runs from the end so RemoveAt never shifts an entry not yet checked, and it
            // removes every match, not just the first: with staff ids [a, b, a] and a new entry
            // for a, index 2 and then index 0 go, leaving [b] before the add.
            if (notificationCenter.OpponentActions[i].StaffId == arg.StaffId)
            {
                notificationCenter.OpponentActions.RemoveAt(i);
            }
        }
        notificationCenter.OpponentActions.Add(arg);
    }

    /// <summary>
    /// Records a staff member doing nothing as an ordinary entry, so it too replaces that member's
    /// earlier entry and makes ProcessEnemyActionNotifications add a notification.
    /// </summary>
    public virtual void AddOpponentNothingAction(NotificationCenterViewModel notificationCenter, StaffViewModel arg)
    {
        // The entry comes from the container's ActionEntryController and takes the staff's
        // Identifier as StaffId, so AddOpponentAction can match it.
        ActionEntryViewModel entry = (ActionEntryViewModel)GameManager.Container.Resolve<ActionEntryController>().Create();
        entry.StaffId = arg.Identifier;
        entry.ActionName = "Nothing";
        // The entry's district is wherever the staff member is now.
        entry.DistrictId = arg.CurrentDistrict;
        AddOpponentAction(notificationCenter, entry);
    }

    /// <summary>
    /// Empties only the entries; enemy-action notifications already made from them stay in
    /// EnemyActionNotifs.
    /// </summary>
    public virtual void ClearOpponentActions(NotificationCenterViewModel notificationCenter)
    {
        notificationCenter.OpponentActions.Clear();
    }

    /// <summary>
    /// Opponent event notifications are handled like the other kinds, with no tie to
    /// OpponentActions.
    /// </summary>
    public virtual void AddOpponentEventNotification(NotificationCenterViewModel notificationCenter, OpponentEventNotificationViewModel arg)
    {
        notificationCenter.OpponentEventNotifs.Add(arg);
    }

    public virtual void RemoveOpponentEventNotification(NotificationCenterViewModel notificationCenter, OpponentEventNotificationViewModel arg)
    {
        notificationCenter.OpponentEventNotifs.Remove(arg);
    }
    #endregion
}
