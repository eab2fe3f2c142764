/*
 * Acts as a pooled notification icon. Awake wires the opener behaviour's two callbacks to dispatch
 * the show-details signal and the remove signal, each carrying this view's
 * AchievementNotification. Init sets the hover tooltip and starts the behaviour, and Recycle kills
 * the swarm item.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;

/// <summary>
/// RequireComponent makes Unity add a SwarmItem, which Awake fetches so that Recycle can kill it.
/// </summary>
[RequireComponent(typeof(SwarmItem))]
public class AchievementNotificationOpenerView : AchievementNotificationOpenerViewViewBase, IRecyclable, Initializable {
	private const string OPENER_HOVER_TOOLTIP = "AchievementNotificationTooltip";

	[SerializeField]
	private NotificationOpenerBehaviour behaviour;
	[SerializeField]
	private HoverTextDispatcher hover;

	private SwarmItem swarm;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(behaviour);
		behaviour.Init(ShowDetails, RemoveNotification);
		Assertion.AssertNotNull(hover);
		swarm = GetComponent<SwarmItem>();
		Assertion.AssertNotNull(swarm);
	}

	private void ShowDetails() {
		Signal signal = GameSignals.SHOW_ACHIEVEMENT_NOTIFICATION_DETAILS;
		// The same static signal object is dispatched again and again, so parameters left from
		// earlier dispatches are cleared first.
		signal.ClearParameters();
		signal.AddParameter("AchievementNotificationViewModel", AchievementNotification);
		signal.Dispatch();
	}

	private void RemoveNotification() {
		Signal signal = GameSignals.REMOVE_ACHIEVEMENT_NOTIFICATION;
		signal.ClearParameters();
		signal.AddParameter("AchievementNotificationViewModel", AchievementNotification);
		signal.Dispatch();
	}

	public void Init() {
		// AchievementNotification must already be set here; the translated tooltip is a format
		// string whose {0} receives the achievement id.
		hover.ExplicitText = string.Format(LocalizationCenter.GetTranslation(OPENER_HOVER_TOOLTIP), AchievementNotification.AchievementId);
		behaviour.Begin();
	}

	public void Recycle() {
		swarm.Kill();
	}
}
