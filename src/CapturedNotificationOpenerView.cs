/*
 * Opener for one captured notification, pooled as a SwarmItem. Awake gives the behaviour two
 * callbacks, one that dispatches the details signal and one that dispatches the removal signal,
 * and each carries this opener's CapturedNotification. Init fills the hover tooltip from the
 * notification's candidate and district ids and starts the behaviour. Recycle kills the swarm
 * item.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;

[RequireComponent(typeof(SwarmItem))]
public class CapturedNotificationOpenerView : CapturedNotificationOpenerViewViewBase, IRecyclable, Initializable {
	private const string OPENER_HOVER_TOOLTIP = "CapturedNotificationTooltip";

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
		Signal signal = GameSignals.SHOW_CAPTURED_NOTIFICATION_DETAILS;
		signal.ClearParameters();
		signal.AddParameter("CapturedNotificationViewModel", CapturedNotification);
		signal.Dispatch();
	}

	private void RemoveNotification() {
		Signal signal = GameSignals.REMOVE_CAPTURED_NOTIFICATION;
		signal.ClearParameters();
		signal.AddParameter("CapturedNotificationViewModel", CapturedNotification);
		signal.Dispatch();
	}

	public void Init() {
		DistrictViewModel district = CapturedNotification.DistrictId.GetDistrictViewModel();
		CandidateViewModel candidate = CapturedNotification.CandidateId.GetCandidateViewModel();
		// The translated tooltip takes the candidate name as {0} and the district's localized name
		// as {1}.
		hover.ExplicitText = string.Format(LocalizationCenter.GetTranslation(OPENER_HOVER_TOOLTIP), candidate.Name, district.LocalizedName);
		behaviour.Begin();
	}

	public void Recycle() {
		swarm.Kill();
	}
}
