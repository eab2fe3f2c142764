/*
 * Fills and shows the leading notification window when the details signal arrives. The model
 * passed with the signal gives the district and candidate, and the window shows the candidate's
 * current reputation there next to the earlier one.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The details of a leading notification, filled from the opener that was clicked.
public class LeadingNotificationView : LeadingNotificationViewViewBase {
	[SerializeField]
	private NotificationWindowBehaviour behaviour;
	[SerializeField]
	private Text notificationText;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(behaviour);
		Assertion.AssertNotNull(notificationText);
		GameSignals.SHOW_LEADING_NOTIFICATION_DETAILS.AddListener(ShowDetails);
	}

	public override void OnDestroy() {
		base.OnDestroy();
		// Pairs with the AddListener in Awake, so a destroyed view no longer receives the signal.
		GameSignals.SHOW_LEADING_NOTIFICATION_DETAILS.RemoveListener(ShowDetails);
	}

	private void ShowDetails(ISignalParameters parameters) {
		LeadingNotificationViewModel model = parameters.GetParameter("LeadingNotificationViewModel") as LeadingNotificationViewModel;
		DistrictViewModel district = model.DistrictId.GetDistrictViewModel();
		CandidateViewModel candidate = model.CandidateId.GetCandidateViewModel();
		// Format arguments are the candidate name, the district name, the current reputation, then
		// the previous one; for example, 45 now and 30 before.
		notificationText.text = string.Format(LocalizationCenter.GetTranslation("LeadingText"), candidate.Name, district.LocalizedName,
			district.FindReputation(candidate.Identifier).Value, model.PreviousReputation);
		behaviour.Show();
	}
}
