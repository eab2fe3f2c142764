/*
 * Shows the details of a district acquisition notification whenever the details signal fires. It
 * listens from Awake until OnDestroy, reads the view model from the signal's parameters and fills
 * one localized text.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The details of a district acquisition notification, filled from the opener that was clicked.
public class DistrictAcquisitionNotificationView : DistrictAcquisitionNotificationViewViewBase {
	[SerializeField]
	private NotificationWindowBehaviour behaviour;
	[SerializeField]
	private Text notificationText;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(behaviour);
		Assertion.AssertNotNull(notificationText);
		GameSignals.SHOW_DISTRICT_ACQUISITION_NOTIFICATION_DETAILS.AddListener(ShowDetails);
	}

	public override void OnDestroy() {
		base.OnDestroy();
		GameSignals.SHOW_DISTRICT_ACQUISITION_NOTIFICATION_DETAILS.RemoveListener(ShowDetails);
	}

	private void ShowDetails(ISignalParameters parameters) {
		DistrictAcquisitionNotificationViewModel model = parameters.GetParameter("DistrictAcquisitionNotificationViewModel") as DistrictAcquisitionNotificationViewModel;
		DistrictViewModel district = model.DistrictId.GetDistrictViewModel();
		CandidateViewModel candidate = model.CandidateId.GetCandidateViewModel();
		// The text id is built from two flags: a won full-ownership change gives
		// FullyOwnedWonText, and a lost bailiwick gives BailiwickLostText.
		string textId = (model.FullyOwnedChanged ? "FullyOwned" : "Bailiwick") + (model.Won ? "Won" : "Lost") + "Text";
		// Fills {0} with the candidate's name, {1} with the district's name, and {2} and {3} with
		// the two reputations.
		notificationText.text = string.Format(LocalizationCenter.GetTranslation(textId), candidate.Name, district.LocalizedName, model.CandidateReputation, model.OpponentReputation);
		behaviour.Show();
	}
}
