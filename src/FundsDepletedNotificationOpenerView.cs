/*
 * Opener button for one funds-depleted notification, pooled as a SwarmItem. Awake hands the opener
 * behaviour two callbacks that dispatch show-details and remove signals carrying this
 * notification's view model. Init writes the district name into the hover text and starts the
 * behaviour, and Recycle returns the object to its swarm.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;

[RequireComponent(typeof(SwarmItem))]
public class FundsDepletedNotificationOpenerView : FundsDepletedNotificationOpenerViewViewBase, IRecyclable, Initializable {
	private const string OPENER_HOVER_FUNDS_DEPLETED = "FundsDepletedOpenerTooltip";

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
		Signal signal = GameSignals.SHOW_FUNDS_DEPLETED_NOTIFICATION_DETAILS;
		signal.ClearParameters();
		// This key must match the one FundsDepletedNotificationView reads.
		signal.AddParameter("FundsDepeletedNotificationViewModel", FundsDepletedNotification);
		signal.Dispatch();
	}

	private void RemoveNotification() {
		Signal signal = GameSignals.REMOVE_FUNDS_DEPLETED_NOTIFICATION;
		signal.ClearParameters();
		signal.AddParameter("FundsDepeletedNotificationViewModel", FundsDepletedNotification);
		signal.Dispatch();
	}

	/// <summary>
	/// FundsDepletedNotification must be set before Init, since its DistrictId names the district.
	/// </summary>
	public void Init() {
		DistrictViewModel district = FundsDepletedNotification.DistrictId.GetDistrictViewModel();
		string openerTextMinor = LocalizationCenter.GetTranslation(OPENER_HOVER_FUNDS_DEPLETED);
		hover.ExplicitText = string.Format(openerTextMinor, district.LocalizedName);

		behaviour.Begin();
	}

	public void Recycle() {
		swarm.Kill();
	}
}
