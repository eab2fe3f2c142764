/*
 * Seeds a NotificationCenterViewModel with only a ModelCenter link, then exposes a long list of
 * command forwarders. Most come in Add/Remove pairs for one notification kind, and each passes the
 * given model to the matching command on NotificationCenter. Clear,
 * ProcessEnemyActionNotifications and ClearOpponentActions take no argument. The two
 * opponent-action adders take an action entry or a staff model instead of a notification. Every
 * forwarder reads NotificationCenter, so a model must be bound before any of them is called.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class NotificationCenterViewBase : ViewBase
{
    /// <summary>
    /// May be left unassigned: InitializeViewModel then sets ModelCenter to null instead of
    /// failing.
    /// </summary>
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public ViewBase _ModelCenter;

    public override Type ViewModelType
    {
        get { return typeof(NotificationCenterViewModel); }
    }

    public NotificationCenterViewModel NotificationCenter
    {
        get { return (NotificationCenterViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<NotificationCenterController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // Nothing else is copied into the model at initialization. The command forwarders below
        // are the only other way this class changes it.
        NotificationCenterViewModel model = (NotificationCenterViewModel)viewModel;
        model.ModelCenter = _ModelCenter == null ? null : _ModelCenter.ViewModelObject as ModelCenterViewModel;
    }

    /// <summary>
    /// Action notifications have only an Add forwarder here; unlike most kinds below, there is no
    /// matching Remove method.
    /// </summary>
    public virtual void ExecuteAddActionNotification(ActionNotificationViewModel actionNotification)
    {
        ExecuteCommand(NotificationCenter.AddActionNotification, actionNotification);
    }

    /// <summary>
    /// Add and Remove for a kind take the same model type, so the same instance can be passed to
    /// both.
    /// </summary>
    public virtual void ExecuteAddScandal(ScandalNotificationViewModel scandalNotification)
    {
        ExecuteCommand(NotificationCenter.AddScandal, scandalNotification);
    }

    public virtual void ExecuteRemoveScandal(ScandalNotificationViewModel scandalNotification)
    {
        ExecuteCommand(NotificationCenter.RemoveScandal, scandalNotification);
    }

    public virtual void ExecuteAddDistrictAcquisition(DistrictAcquisitionNotificationViewModel districtAcquisitionNotification)
    {
        ExecuteCommand(NotificationCenter.AddDistrictAcquisition, districtAcquisitionNotification);
    }

    public virtual void ExecuteRemoveDistrictAcquisition(DistrictAcquisitionNotificationViewModel districtAcquisitionNotification)
    {
        ExecuteCommand(NotificationCenter.RemoveDistrictAcquisition, districtAcquisitionNotification);
    }

    /// <summary>
    /// Takes no argument and forwards to the model's Clear command. What gets emptied is decided by
    /// that command, not here.
    /// </summary>
    public virtual void ExecuteClear()
    {
        ExecuteCommand(NotificationCenter.Clear);
    }

    /// <summary>
    /// The method and command say Fund, while the parameter type says FundsDepleted. Search for
    /// both spellings when renaming.
    /// </summary>
    public virtual void ExecuteAddFundDepletedNotification(FundsDepletedNotificationViewModel fundsDepletedNotification)
    {
        ExecuteCommand(NotificationCenter.AddFundDepletedNotification, fundsDepletedNotification);
    }

    public virtual void ExecuteRemoveFundDepletedNotification(FundsDepletedNotificationViewModel fundsDepletedNotification)
    {
        ExecuteCommand(NotificationCenter.RemoveFundDepletedNotification, fundsDepletedNotification);
    }

    public virtual void ExecuteAddLeadingNotification(LeadingNotificationViewModel leadingNotification)
    {
        ExecuteCommand(NotificationCenter.AddLeadingNotification, leadingNotification);
    }

    public virtual void ExecuteRemoveLeadingNotification(LeadingNotificationViewModel leadingNotification)
    {
        ExecuteCommand(NotificationCenter.RemoveLeadingNotification, leadingNotification);
    }

    public virtual void ExecuteAddPopularNotification(PopularNotificationViewModel popularNotification)
    {
        ExecuteCommand(NotificationCenter.AddPopularNotification, popularNotification);
    }

    public virtual void ExecuteRemovePopularNotification(PopularNotificationViewModel popularNotification)
    {
        ExecuteCommand(NotificationCenter.RemovePopularNotification, popularNotification);
    }

    public virtual void ExecuteAddInfluentialNotification(InfluentialNotificationViewModel influentialNotification)
    {
        ExecuteCommand(NotificationCenter.AddInfluentialNotification, influentialNotification);
    }

    public virtual void ExecuteRemoveInfluentialNotification(InfluentialNotificationViewModel influentialNotification)
    {
        ExecuteCommand(NotificationCenter.RemoveInfluentialNotification, influentialNotification);
    }

    public virtual void ExecuteAddCapturedNotification(CapturedNotificationViewModel capturedNotification)
    {
        ExecuteCommand(NotificationCenter.AddCapturedNotification, capturedNotification);
    }

    public virtual void ExecuteRemoveCapturedNotification(CapturedNotificationViewModel capturedNotification)
    {
        ExecuteCommand(NotificationCenter.RemoveCapturedNotification, capturedNotification);
    }

    public virtual void ExecuteAddLostSupportNotification(LostSupportNotificationViewModel lostSupportNotification)
    {
        ExecuteCommand(NotificationCenter.AddLostSupportNotification, lostSupportNotification);
    }

    public virtual void ExecuteRemoveLostSupportNotification(LostSupportNotificationViewModel lostSupportNotification)
    {
        ExecuteCommand(NotificationCenter.RemoveLostSupportNotification, lostSupportNotification);
    }

    public virtual void ExecuteAddAchievementNotification(AchievementNotificationViewModel achievementNotification)
    {
        ExecuteCommand(NotificationCenter.AddAchievementNotification, achievementNotification);
    }

    public virtual void ExecuteRemoveAchievementNotification(AchievementNotificationViewModel achievementNotification)
    {
        ExecuteCommand(NotificationCenter.RemoveAchievementNotification, achievementNotification);
    }

    public virtual void ExecuteAddEnemyActionNotification(EnemyActionNotificationViewModel enemyActionNotification)
    {
        ExecuteCommand(NotificationCenter.AddEnemyActionNotification, enemyActionNotification);
    }

    public virtual void ExecuteRemoveEnemyActionNotification(EnemyActionNotificationViewModel enemyActionNotification)
    {
        ExecuteCommand(NotificationCenter.RemoveEnemyActionNotification, enemyActionNotification);
    }

    /// <summary>
    /// Passes no data, unlike the enemy-action Add and Remove around it. The command works from the
    /// model's own state.
    /// </summary>
    public virtual void ExecuteProcessEnemyActionNotifications()
    {
        ExecuteCommand(NotificationCenter.ProcessEnemyActionNotifications);
    }

    /// <summary>
    /// Takes an ActionEntryViewModel, not a notification model. Any turning of the entry into a
    /// notification is left to the command.
    /// </summary>
    public virtual void ExecuteAddOpponentAction(ActionEntryViewModel actionEntry)
    {
        ExecuteCommand(NotificationCenter.AddOpponentAction, actionEntry);
    }

    /// <summary>
    /// The staff model is the command's only input; no action entry is given.
    /// </summary>
    public virtual void ExecuteAddOpponentNothingAction(StaffViewModel staff)
    {
        ExecuteCommand(NotificationCenter.AddOpponentNothingAction, staff);
    }

    /// <summary>
    /// Parameterless counterpart to the two opponent-action adders above.
    /// </summary>
    public virtual void ExecuteClearOpponentActions()
    {
        ExecuteCommand(NotificationCenter.ClearOpponentActions);
    }

    /// <summary>
    /// Opponent event notifications use the same one-argument Add/Remove pattern as the other
    /// notification kinds.
    /// </summary>
    public virtual void ExecuteAddOpponentEventNotification(OpponentEventNotificationViewModel opponentEventNotification)
    {
        ExecuteCommand(NotificationCenter.AddOpponentEventNotification, opponentEventNotification);
    }

    public virtual void ExecuteRemoveOpponentEventNotification(OpponentEventNotificationViewModel opponentEventNotification)
    {
        ExecuteCommand(NotificationCenter.RemoveOpponentEventNotification, opponentEventNotification);
    }
}
