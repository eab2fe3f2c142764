/*
 * Opens one popular notification. Awake hands the behaviour its show and remove callbacks, and
 * Init fills the hover tooltip from the notification's candidate and district before starting the
 * behaviour. Each callback dispatches a game signal that carries this view's PopularNotification.
 * Recycle kills the SwarmItem that the component requires.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;

[RequireComponent(typeof(SwarmItem))]
public class PopularNotificationOpenerView : PopularNotificationOpenerViewViewBase, IRecyclable, Initializable {
	private const string OPENER_HOVER_TOOLTIP = "PopularNotificationTooltip";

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
		Signal signal = GameSignals.SHOW_POPULAR_NOTIFICATION_DETAILS;
		// The signal object is shared, so its earlier parameters are cleared before this
		// notification is attached.
		signal.ClearParameters();
		signal.AddParameter("PopularNotificationViewModel", PopularNotification);
		signal.Dispatch();
	}

	private void RemoveNotification() {
		Signal signal = GameSignals.REMOVE_POPULAR_NOTIFICATION;
		signal.ClearParameters();
		signal.AddParameter("PopularNotificationViewModel", PopularNotification);
		signal.Dispatch();
	}

	public void Init() {
		DistrictViewModel district = PopularNotification.DistrictId.GetDistrictViewModel();
		CandidateViewModel candidate = PopularNotification.CandidateId.GetCandidateViewModel();
		// The translated text takes the candidate's name as {0} and the district's localized name
		// as {1}.
		hover.ExplicitText = string.Format(LocalizationCenter.GetTranslation(OPENER_HOVER_TOOLTIP), candidate.Name, district.LocalizedName);
		behaviour.Begin();
	}

	public void Recycle() {
		swarm.Kill();
	}
}
