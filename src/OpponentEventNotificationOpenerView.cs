/*
 * Opener for one opponent-event notification; Recycle hands it back through its SwarmItem. Init
 * sets the hover text from the notification's candidate and district, then starts the behaviour.
 * The behaviour's two callbacks either ask for details or ask NotificationCenterView to remove it,
 * both through a signal that carries this view's model.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;

[RequireComponent(typeof(SwarmItem))]
public class OpponentEventNotificationOpenerView : OpponentEventNotificationOpenerViewViewBase, IRecyclable, Initializable {
  private const string BASE_HOVER_TEXT = "CandidateMadeADeal";

  [SerializeField]
  private NotificationOpenerBehaviour behaviour;
  [SerializeField]
  private HoverTextDispatcher hover;

  private SwarmItem swarm;

  public override void Awake() {
    base.Awake();
    Assertion.AssertNotNull(behaviour);
    // Hands over the two callbacks for the behaviour to invoke.
    behaviour.Init(ShowDetails, RemoveNotification);
    Assertion.AssertNotNull(hover);
    swarm = GetComponent<SwarmItem>();
    Assertion.AssertNotNull(swarm);
  }

  private void ShowDetails() {
    Signal signal = GameSignals.SHOW_OPPONENT_EVENT_NOTIFICATION_DETAILS;
    signal.ClearParameters();
    signal.AddParameter("OpponentEventNotificationViewModel", OpponentEventNotification);
    signal.Dispatch();
  }

  private void RemoveNotification() {
    Signal signal = GameSignals.REMOVE_OPPONENT_EVENT_NOTIFICATION;
    signal.ClearParameters();
    signal.AddParameter("OpponentEventNotificationViewModel", OpponentEventNotification);
    signal.Dispatch();
  }

  /// <summary>
  /// Must run after the view model is bound, since it reads DistrictId and CandidateId from it.
  /// </summary>
  public void Init() {
    DistrictViewModel districtViewModel = CoreUtils.GetDistrictViewModel(OpponentEventNotification.DistrictId);
    CandidateViewModel candidateViewModel = CoreUtils.GetCandidateViewModel(OpponentEventNotification.CandidateId);
    string hoverText = LocalizationCenter.GetTranslation(BASE_HOVER_TEXT);
    // The translated text is formatted with the candidate name first and the district's localized
    // name second.
    hover.ExplicitText = string.Format(hoverText, candidateViewModel.Name, districtViewModel.LocalizedName);
    behaviour.Begin();
  }

  public void Recycle() {
    swarm.Recycle();
  }
}
