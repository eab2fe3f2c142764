/*
 * Listens for the details signal, resolves the candidate and district named by the notification's
 * ids, writes the translated captured text and shows the window.
 */
using System.Linq;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The details of a captured notification, filled from the opener that was clicked.
public class CapturedNotificationView : CapturedNotificationViewViewBase {
	[SerializeField]
	private NotificationWindowBehaviour behaviour;
	[SerializeField]
	private Text notificationText;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(behaviour);
		Assertion.AssertNotNull(notificationText);
		GameSignals.SHOW_CAPTURED_NOTIFICATION_DETAILS.AddListener(ShowDetails);
	}

	public override void OnDestroy() {
		base.OnDestroy();
		GameSignals.SHOW_CAPTURED_NOTIFICATION_DETAILS.RemoveListener(ShowDetails);
	}

	private void ShowDetails(ISignalParameters parameters) {
		CapturedNotificationViewModel model = parameters.GetParameter("CapturedNotificationViewModel") as CapturedNotificationViewModel;
		DistrictViewModel district = model.DistrictId.GetDistrictViewModel();
		CandidateViewModel candidate = model.CandidateId.GetCandidateViewModel();
		// Placeholders: {0} is the candidate name, {1} the district name, and {2} each
		// relationship described by LostSupportNotificationView, in collection order and joined
		// with commas. An empty Relationships list leaves {2} empty.
		notificationText.text = string.Format(LocalizationCenter.GetTranslation("CapturedText"), candidate.Name, district.LocalizedName,
			string.Join(", ", model.Relationships.Select(relationship => LostSupportNotificationView.Describe(district, candidate, relationship.PatronIdentifier, relationship.PreviousInfluence))));
		behaviour.Show();
	}
}
