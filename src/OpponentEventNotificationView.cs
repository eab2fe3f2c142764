/*
 * Shows the details of an opponent's deal. Each SHOW_OPPONENT_EVENT_NOTIFICATION_DETAILS signal
 * carries a view model; its candidate's name and its district's localized name fill the translated
 * "CandidateMadeADeal" text, and then the window is shown. The listener is added in Awake and
 * removed in OnDestroy, so a destroyed view is no longer called.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The details of a opponent event notification, filled from the opener that was clicked.
public class OpponentEventNotificationView : NotificationCenterViewBase {
	[SerializeField]
	private NotificationWindowBehaviour behaviour;
	[SerializeField]
	private Text notificationText;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(behaviour);
		Assertion.AssertNotNull(notificationText);
		GameSignals.SHOW_OPPONENT_EVENT_NOTIFICATION_DETAILS.AddListener(ShowDetails);
	}

	public override void OnDestroy() {
		base.OnDestroy();
		GameSignals.SHOW_OPPONENT_EVENT_NOTIFICATION_DETAILS.RemoveListener(ShowDetails);
	}

	private void ShowDetails(ISignalParameters parameters) {
		// The `as` cast yields null when the parameter is of another type, so the sender must put
		// the view model under exactly this key.
		OpponentEventNotificationViewModel model = parameters.GetParameter("OpponentEventNotificationViewModel") as OpponentEventNotificationViewModel;
		DistrictViewModel district = model.DistrictId.GetDistrictViewModel();
		CandidateViewModel candidate = model.CandidateId.GetCandidateViewModel();
		notificationText.text = string.Format(LocalizationCenter.GetTranslation("CandidateMadeADeal"), candidate.Name, district.LocalizedName);
		behaviour.Show();
	}
}
