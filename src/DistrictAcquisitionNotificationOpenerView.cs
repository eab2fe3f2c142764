/*
 * An opener icon for one district acquisition notification, pooled through its SwarmItem. The
 * behaviour's two callbacks dispatch shared signals carrying this view model, one to show details
 * and one to remove the notification. Init sets the hover text and starts the behaviour, and
 * Recycle kills the swarm item.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;

[RequireComponent(typeof(SwarmItem))]
public class DistrictAcquisitionNotificationOpenerView : DistrictAcquisitionNotificationOpenerViewViewBase, IRecyclable, Initializable {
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
		Signal signal = GameSignals.SHOW_DISTRICT_ACQUISITION_NOTIFICATION_DETAILS;
		// The signal is shared, so earlier parameters are cleared first; listeners read the view
		// model under this key.
		signal.ClearParameters();
		signal.AddParameter("DistrictAcquisitionNotificationViewModel", DistrictAcquisitionNotification);
		signal.Dispatch();
	}

	private void RemoveNotification() {
		Signal signal = GameSignals.REMOVE_DISTRICT_ACQUISITION_NOTIFICATION;
		signal.ClearParameters();
		signal.AddParameter("DistrictAcquisitionNotificationViewModel", DistrictAcquisitionNotification);
		signal.Dispatch();
	}

	public void Init() {
		DistrictViewModel district = DistrictAcquisitionNotification.DistrictId.GetDistrictViewModel();
		CandidateViewModel candidate = DistrictAcquisitionNotification.CandidateId.GetCandidateViewModel();
		// Won picks the won or lost tooltip. The candidate's name fills {0} and the district's
		// localized name fills {1}.
		hover.ExplicitText = string.Format(LocalizationCenter.GetTranslation(DistrictAcquisitionNotification.Won ? "DistrictWonTooltip" : "DistrictLostTooltip"), candidate.Name, district.LocalizedName);
		behaviour.Begin();
	}

	public void Recycle() {
		swarm.Kill();
	}
}
