/*
 * Listens for SHOW_SCANDAL_NOTIFICATION_DETAILS from Awake until OnDestroy. On each signal it
 * fills the text from the notification's values and shows the window.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The details of a scandal notification, filled from the opener that was clicked.
public class ScandalNotificationView : ScandalNotificationViewViewBase {
	[SerializeField]
	private NotificationWindowBehaviour behaviour;
	[SerializeField]
	private Text notificationText;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(behaviour);
		Assertion.AssertNotNull(notificationText);
		GameSignals.SHOW_SCANDAL_NOTIFICATION_DETAILS.AddListener(ShowDetails);
	}

	public override void OnDestroy() {
		base.OnDestroy();
		GameSignals.SHOW_SCANDAL_NOTIFICATION_DETAILS.RemoveListener(ShowDetails);
	}

	private void ShowDetails(ISignalParameters parameters) {
		ScandalNotificationViewModel model = parameters.GetParameter("ScandalNotificationViewModel") as ScandalNotificationViewModel;
		DistrictViewModel district = model.DistrictId.GetDistrictViewModel();
		CandidateViewModel candidate = model.CandidateId.GetCandidateViewModel();
		// Format arguments in order are the candidate name, district name, reputation penalty,
		// previous reputation, relationship penalty and scandal level, so the ScandalText
		// translation refers to them as {0} to {5}.
		notificationText.text = string.Format(LocalizationCenter.GetTranslation("ScandalText"), candidate.Name, district.LocalizedName,
			model.ReputationPenalty, model.PreviousReputation, model.RelationshipPenalty, model.ScandalLevel);
		behaviour.Show();
	}
}
