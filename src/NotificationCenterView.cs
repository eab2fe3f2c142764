/*
 * Keeps on-screen notification openers in step with eleven kinds of notification view models, each
 * kind served by its own NotificationOpenerHandler that places opener prefabs under one container.
 * The Added and Removed overrides pass models to the matching handler's AddView and RemoveView.
 * Removal requests come back through REMOVE_* signals, whose listeners pull the model out by key
 * and run the matching ExecuteRemove command; each handler's callback runs that same command.
 * Game-flow signals clear everything on setup, flush stored openers when a non-AI candidate gains
 * turn control, clear opponent actions on the second candidate's turn and close open views when a
 * day ends.
 */
using Common.Signal;
using Game;
using UnityEngine;

public class NotificationCenterView : NotificationCenterViewViewBase {
  [SerializeField]
  private Transform notificationsContainer;

  /// <summary>
  /// One handler per notification kind; all share this view and the container and differ only in
  /// prefab name and removal callback.
  /// </summary>
  private NotificationOpenerHandler<ScandalNotificationOpenerView> scandalOpenerHandler;
  private NotificationOpenerHandler<DistrictAcquisitionNotificationOpenerView> districtAcquisitionOpenerHandler;
  private NotificationOpenerHandler<FundsDepletedNotificationOpenerView> fundsDepletedOpenerHandler;
  private NotificationOpenerHandler<LeadingNotificationOpenerView> leadingOpenerHandler;
  private NotificationOpenerHandler<PopularNotificationOpenerView> popularOpenerHandler;
  private NotificationOpenerHandler<InfluentialNotificationOpenerView> influentialOpenerHandler;
  private NotificationOpenerHandler<CapturedNotificationOpenerView> capturedOpenerHandler;
  private NotificationOpenerHandler<LostSupportNotificationOpenerView> lostSupportOpenerHandler;
  private NotificationOpenerHandler<AchievementNotificationOpenerView> achievementOpenerHandler;
  private NotificationOpenerHandler<EnemyActionNotificationOpenerView> enemyActionOpenerHandler;
  private NotificationOpenerHandler<OpponentEventNotificationOpenerView> opponentEventOpenerHandler;

  /// <summary>
  /// Handlers are created before any listener is registered, because listeners such as
  /// ProcessStoredNotifications and ClearNotifications call into them.
  /// </summary>
  public override void Awake() {
    base.Awake();
    Assertion.AssertNotNull(notificationsContainer);
    // The third argument names the opener prefab; the lambda casts the handler's model back to its
    // concrete type and runs the remove command, so a model of another type would throw
    // InvalidCastException.
    scandalOpenerHandler = new NotificationOpenerHandler<ScandalNotificationOpenerView>(this, notificationsContainer, "ScandalNotificationOpener",
      (model) => ExecuteRemoveScandal((ScandalNotificationViewModel)model));
    districtAcquisitionOpenerHandler = new NotificationOpenerHandler<DistrictAcquisitionNotificationOpenerView>(this, notificationsContainer, "DistrictAcquisitionNotificationOpener",
      (model) => ExecuteRemoveDistrictAcquisition((DistrictAcquisitionNotificationViewModel)model));
    fundsDepletedOpenerHandler = new NotificationOpenerHandler<FundsDepletedNotificationOpenerView>(this, notificationsContainer, "FundsDepletedNotificationOpener",
      (model) => ExecuteRemoveFundDepletedNotification((FundsDepletedNotificationViewModel)model));
    leadingOpenerHandler = new NotificationOpenerHandler<LeadingNotificationOpenerView>(this, notificationsContainer, "LeadingNotificationOpener",
      (model) => ExecuteRemoveLeadingNotification((LeadingNotificationViewModel)model));
    popularOpenerHandler = new NotificationOpenerHandler<PopularNotificationOpenerView>(this, notificationsContainer, "PopularNotificationOpener",
      (model) => ExecuteRemovePopularNotification((PopularNotificationViewModel)model));
    influentialOpenerHandler = new NotificationOpenerHandler<InfluentialNotificationOpenerView>(this, notificationsContainer, "InfluentialNotificationOpener",
      (model) => ExecuteRemoveInfluentialNotification((InfluentialNotificationViewModel)model));
    capturedOpenerHandler = new NotificationOpenerHandler<CapturedNotificationOpenerView>(this, notificationsContainer, "CapturedNotificationOpener",
      (model) => ExecuteRemoveCapturedNotification((CapturedNotificationViewModel)model));
    lostSupportOpenerHandler = new NotificationOpenerHandler<LostSupportNotificationOpenerView>(this, notificationsContainer, "LostSupportNotificationOpener",
      (model) => ExecuteRemoveLostSupportNotification((LostSupportNotificationViewModel)model));
    achievementOpenerHandler = new NotificationOpenerHandler<AchievementNotificationOpenerView>(this, notificationsContainer, "AchievementNotificationOpener",
      (model) => ExecuteRemoveAchievementNotification((AchievementNotificationViewModel)model));
    enemyActionOpenerHandler = new NotificationOpenerHandler<EnemyActionNotificationOpenerView>(this, notificationsContainer, "EnemyActionNotificationOpener",
      (model) => ExecuteRemoveEnemyActionNotification((EnemyActionNotificationViewModel)model));
    opponentEventOpenerHandler = new NotificationOpenerHandler<OpponentEventNotificationOpenerView>(this, notificationsContainer, "OpponentEventNotificationOpener",
      (model) => ExecuteRemoveOpponentEventNotification((OpponentEventNotificationViewModel)model));

    // Every listener added here has a matching RemoveListener in OnDestroy; one added without a
    // match would keep calling this view after it is destroyed.
    GameSignals.GAME_SETUP_FINISHED.AddListener(Clear);
    GameSignals.CANDIDATE_TURN_CONTROL_STARTED.AddListener(ProcessStoredNotifications);
    GameSignals.CANDIDATE_2_TURN.AddListener(ClearOpponentActions);
    GameSignals.REMOVE_SCANDAL_NOTIFICATION.AddListener(RemoveScandalNotif);
    GameSignals.REMOVE_DISTRICT_ACQUISITION_NOTIFICATION.AddListener(RemoveDistrictAcquisitionNotif);
    GameSignals.REMOVE_FUNDS_DEPLETED_NOTIFICATION.AddListener(RemoveFundsDepletedNotif);
    GameSignals.REMOVE_LEADING_NOTIFICATION.AddListener(RemoveLeadingNotif);
    GameSignals.REMOVE_POPULAR_NOTIFICATION.AddListener(RemovePopularNotif);
    GameSignals.REMOVE_INFLUENTIAL_NOTIFICATION.AddListener(RemoveInfluentialNotif);
    GameSignals.REMOVE_CAPTURED_NOTIFICATION.AddListener(RemoveCapturedNotif);
    GameSignals.REMOVE_LOST_SUPPORT_NOTIFICATION.AddListener(RemoveLostSupportNotif);
    GameSignals.REMOVE_ACHIEVEMENT_NOTIFICATION.AddListener(RemoveAchievementNotif);
    GameSignals.REMOVE_ENEMY_ACTION_NOTIFICATION.AddListener(RemoveEnemyActionNotif);
    GameSignals.REMOVE_OPPONENT_EVENT_NOTIFICATION.AddListener(RemoveOpponentEventNotif);
    GameSignals.DAY_ENDED.AddListener(ClearNotifications);
  }

  /// <summary>
  /// Unsubscribes the same fifteen listeners that Awake added.
  /// </summary>
  public override void OnDestroy() {
    base.OnDestroy();
    GameSignals.GAME_SETUP_FINISHED.RemoveListener(Clear);
    GameSignals.CANDIDATE_TURN_CONTROL_STARTED.RemoveListener(ProcessStoredNotifications);
    GameSignals.CANDIDATE_2_TURN.RemoveListener(ClearOpponentActions);
    GameSignals.REMOVE_SCANDAL_NOTIFICATION.RemoveListener(RemoveScandalNotif);
    GameSignals.REMOVE_DISTRICT_ACQUISITION_NOTIFICATION.RemoveListener(RemoveDistrictAcquisitionNotif);
    GameSignals.REMOVE_FUNDS_DEPLETED_NOTIFICATION.RemoveListener(RemoveFundsDepletedNotif);
    GameSignals.REMOVE_LEADING_NOTIFICATION.RemoveListener(RemoveLeadingNotif);
    GameSignals.REMOVE_POPULAR_NOTIFICATION.RemoveListener(RemovePopularNotif);
    GameSignals.REMOVE_INFLUENTIAL_NOTIFICATION.RemoveListener(RemoveInfluentialNotif);
    GameSignals.REMOVE_CAPTURED_NOTIFICATION.RemoveListener(RemoveCapturedNotif);
    GameSignals.REMOVE_LOST_SUPPORT_NOTIFICATION.RemoveListener(RemoveLostSupportNotif);
    GameSignals.REMOVE_ACHIEVEMENT_NOTIFICATION.RemoveListener(RemoveAchievementNotif);
    GameSignals.REMOVE_ENEMY_ACTION_NOTIFICATION.RemoveListener(RemoveEnemyActionNotif);
    GameSignals.REMOVE_OPPONENT_EVENT_NOTIFICATION.RemoveListener(RemoveOpponentEventNotif);
    GameSignals.DAY_ENDED.RemoveListener(ClearNotifications);
  }

  /// <summary>
  /// Runs the clear command first, then closes every opened view.
  /// </summary>
  private void Clear(ISignalParameters parameters) {
    ExecuteClear();
    ClearNotifications(parameters);
  }

  /// <summary>
  /// Expects a CandidateViewModel under "CurrentCandidate"; if it is missing or of another type,
  /// the cast yields null and IsAiControlled throws.
  /// </summary>
  private void ProcessStoredNotifications(ISignalParameters parameters) {
    CandidateViewModel currentCandidate = parameters.GetParameter("CurrentCandidate") as CandidateViewModel;
    // AI-controlled turns skip the flush entirely, so stored notifications wait for a turn start
    // by a non-AI candidate.
    if (!currentCandidate.IsAiControlled()) {
      scandalOpenerHandler.AddAllStoredNotifications();
      districtAcquisitionOpenerHandler.AddAllStoredNotifications();
      fundsDepletedOpenerHandler.AddAllStoredNotifications();
      leadingOpenerHandler.AddAllStoredNotifications();
      popularOpenerHandler.AddAllStoredNotifications();
      influentialOpenerHandler.AddAllStoredNotifications();
      capturedOpenerHandler.AddAllStoredNotifications();
      achievementOpenerHandler.AddAllStoredNotifications();
      lostSupportOpenerHandler.AddAllStoredNotifications();
      enemyActionOpenerHandler.AddAllStoredNotifications();
      opponentEventOpenerHandler.AddAllStoredNotifications();
      // Runs only after all eleven handlers have been asked to add their stored notifications.
      ExecuteProcessEnemyActionNotifications();
    }
  }

  /// <summary>
  /// Each kind has an Added/Removed override pair; this pair forwards scandal models to their
  /// handler, and the pairs below follow the same shape with their own handler.
  /// </summary>
  public override void ScandalsAdded(ScandalNotificationViewModel scandalNotif) {
    scandalOpenerHandler.AddView(scandalNotif);
  }

  public override void ScandalsRemoved(ScandalNotificationViewModel scandalNotif) {
    scandalOpenerHandler.RemoveView(scandalNotif);
  }

  /// <summary>
  /// The key must match the one the sender used; a missing key or a wrong type gives null, which is
  /// passed on to the command as it is.
  /// </summary>
  private void RemoveScandalNotif(ISignalParameters parameters) {
    ScandalNotificationViewModel model = parameters.GetParameter("ScandalNotificationViewModel") as ScandalNotificationViewModel;
    ExecuteRemoveScandal(model);
  }

  /// <summary>
  /// Funds-depleted models go to their own handler, which was built with the
  /// FundsDepletedNotificationOpener prefab name.
  /// </summary>
  public override void FundDepletedNotifsAdded(FundsDepletedNotificationViewModel item) {
    fundsDepletedOpenerHandler.AddView(item);
  }

  public override void FundDepletedNotifsRemoved(FundsDepletedNotificationViewModel item) {
    fundsDepletedOpenerHandler.RemoveView(item);
  }

  public override void DistrictAcquisitionsAdded(DistrictAcquisitionNotificationViewModel acquisitionNotif) {
    districtAcquisitionOpenerHandler.AddView(acquisitionNotif);
  }

  public override void DistrictAcquisitionsRemoved(DistrictAcquisitionNotificationViewModel acquisitionNotif) {
    districtAcquisitionOpenerHandler.RemoveView(acquisitionNotif);
  }

  public override void LeadingNotifsAdded(LeadingNotificationViewModel item) {
    leadingOpenerHandler.AddView(item);
  }

  public override void LeadingNotifsRemoved(LeadingNotificationViewModel item) {
    leadingOpenerHandler.RemoveView(item);
  }

  public override void PopularNotifsAdded(PopularNotificationViewModel item) {
    popularOpenerHandler.AddView(item);
  }

  public override void PopularNotifsRemoved(PopularNotificationViewModel item) {
    popularOpenerHandler.RemoveView(item);
  }

  public override void InfluentialNotifsAdded(InfluentialNotificationViewModel item) {
    influentialOpenerHandler.AddView(item);
  }

  public override void InfluentialNotifsRemoved(InfluentialNotificationViewModel item) {
    influentialOpenerHandler.RemoveView(item);
  }

  public override void CapturedNotifsAdded(CapturedNotificationViewModel item) {
    capturedOpenerHandler.AddView(item);
  }

  public override void CapturedNotifsRemoved(CapturedNotificationViewModel item) {
    capturedOpenerHandler.RemoveView(item);
  }

  public override void LostSupportNotifsAdded(LostSupportNotificationViewModel item) {
    lostSupportOpenerHandler.AddView(item);
  }

  public override void LostSupportNotifsRemoved(LostSupportNotificationViewModel item) {
    lostSupportOpenerHandler.RemoveView(item);
  }

  public override void AchievementNotifsAdded(AchievementNotificationViewModel item) {
    achievementOpenerHandler.AddView(item);
  }

  public override void AchievementNotifsRemoved(AchievementNotificationViewModel item) {
    achievementOpenerHandler.RemoveView(item);
  }

  public override void EnemyActionNotifsAdded(EnemyActionNotificationViewModel item) {
    enemyActionOpenerHandler.AddView(item);
  }

  public override void EnemyActionNotifsRemoved(EnemyActionNotificationViewModel item) {
    enemyActionOpenerHandler.RemoveView(item);
  }

  /// <summary>
  /// Opponent event models reach the screen here; their openers send back
  /// REMOVE_OPPONENT_EVENT_NOTIFICATION when dismissed.
  /// </summary>
  public override void OpponentEventNotifsAdded(OpponentEventNotificationViewModel item) {
    opponentEventOpenerHandler.AddView(item);
  }

  public override void OpponentEventNotifsRemoved(OpponentEventNotificationViewModel item) {
    opponentEventOpenerHandler.RemoveView(item);
  }

  /// <summary>
  /// Same pattern as RemoveScandalNotif: both the string key and the cast type must match what the
  /// sender put on the signal.
  /// </summary>
  private void RemoveDistrictAcquisitionNotif(ISignalParameters parameters) {
    DistrictAcquisitionNotificationViewModel model = parameters.GetParameter("DistrictAcquisitionNotificationViewModel") as DistrictAcquisitionNotificationViewModel;
    ExecuteRemoveDistrictAcquisition(model);
  }

  /// <summary>
  /// The model is looked up under this exact string, so a sender must add it under the same
  /// spelling.
  /// </summary>
  private void RemoveFundsDepletedNotif(ISignalParameters parameters) {
    FundsDepletedNotificationViewModel model = parameters.GetParameter("FundsDepeletedNotificationViewModel") as FundsDepletedNotificationViewModel;
    ExecuteRemoveFundDepletedNotification(model);
  }

  private void RemoveLeadingNotif(ISignalParameters parameters) {
    LeadingNotificationViewModel model = parameters.GetParameter("LeadingNotificationViewModel") as LeadingNotificationViewModel;
    ExecuteRemoveLeadingNotification(model);
  }

  private void RemovePopularNotif(ISignalParameters parameters) {
    PopularNotificationViewModel model = parameters.GetParameter("PopularNotificationViewModel") as PopularNotificationViewModel;
    ExecuteRemovePopularNotification(model);
  }

  private void RemoveInfluentialNotif(ISignalParameters parameters) {
    InfluentialNotificationViewModel model = parameters.GetParameter("InfluentialNotificationViewModel") as InfluentialNotificationViewModel;
    ExecuteRemoveInfluentialNotification(model);
  }

  private void RemoveCapturedNotif(ISignalParameters parameters) {
    CapturedNotificationViewModel model = parameters.GetParameter("CapturedNotificationViewModel") as CapturedNotificationViewModel;
    ExecuteRemoveCapturedNotification(model);
  }

  private void RemoveLostSupportNotif(ISignalParameters parameters) {
    LostSupportNotificationViewModel model = parameters.GetParameter("LostSupportNotificationViewModel") as LostSupportNotificationViewModel;
    ExecuteRemoveLostSupportNotification(model);
  }

  private void RemoveAchievementNotif(ISignalParameters parameters) {
    AchievementNotificationViewModel model = parameters.GetParameter("AchievementNotificationViewModel") as AchievementNotificationViewModel;
    ExecuteRemoveAchievementNotification(model);
  }

  private void RemoveEnemyActionNotif(ISignalParameters parameters) {
    EnemyActionNotificationViewModel model = parameters.GetParameter("EnemyActionNotificationViewModel") as EnemyActionNotificationViewModel;
    ExecuteRemoveEnemyActionNotification(model);
  }

  /// <summary>
  /// OpponentEventNotificationOpenerView dispatches this signal with the model under this same key.
  /// </summary>
  private void RemoveOpponentEventNotif(ISignalParameters parameters) {
    OpponentEventNotificationViewModel model = parameters.GetParameter("OpponentEventNotificationViewModel") as OpponentEventNotificationViewModel;
    ExecuteRemoveOpponentEventNotification(model);
  }

  /// <summary>
  /// Runs on DAY_ENDED and from Clear; it closes only the handlers' opened views and does not touch
  /// the view-model collections.
  /// </summary>
  private void ClearNotifications(ISignalParameters parameters) {
    scandalOpenerHandler.ClearOpenedViews();
    districtAcquisitionOpenerHandler.ClearOpenedViews();
    fundsDepletedOpenerHandler.ClearOpenedViews();
    leadingOpenerHandler.ClearOpenedViews();
    popularOpenerHandler.ClearOpenedViews();
    influentialOpenerHandler.ClearOpenedViews();
    capturedOpenerHandler.ClearOpenedViews();
    lostSupportOpenerHandler.ClearOpenedViews();
    achievementOpenerHandler.ClearOpenedViews();
    enemyActionOpenerHandler.ClearOpenedViews();
    opponentEventOpenerHandler.ClearOpenedViews();
  }

  /// <summary>
  /// Listens for CANDIDATE_2_TURN and only forwards to the command; no view is cleared directly
  /// here.
  /// </summary>
  private void ClearOpponentActions(ISignalParameters parameters) {
    ExecuteClearOpponentActions();
  }
}
