/*
 * Listens for the show-details signal and reads the notification view model it carries. It writes
 * the localized text with the candidate, the district and one described patron per relationship
 * entry, then shows the window.
 */
using System.Linq;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The details of a lost support notification, filled from the opener that was clicked.
public class LostSupportNotificationView : LostSupportNotificationViewViewBase {
	[SerializeField]
	private NotificationWindowBehaviour behaviour;
	[SerializeField]
	private Text notificationText;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(behaviour);
		Assertion.AssertNotNull(notificationText);
		GameSignals.SHOW_LOST_SUPPORT_NOTIFICATION_DETAILS.AddListener(ShowDetails);
	}

	public override void OnDestroy() {
		base.OnDestroy();
		GameSignals.SHOW_LOST_SUPPORT_NOTIFICATION_DETAILS.RemoveListener(ShowDetails);
	}

	private void ShowDetails(ISignalParameters parameters) {
		LostSupportNotificationViewModel model = parameters.GetParameter("LostSupportNotificationViewModel") as LostSupportNotificationViewModel;
		DistrictViewModel district = model.DistrictId.GetDistrictViewModel();
		CandidateViewModel candidate = model.CandidateId.GetCandidateViewModel();
		// Example: two entries become two Describe results joined as "A 30 > 10, B 5 > 2", where A
		// and B stand for the patrons' names.
		notificationText.text = string.Format(LocalizationCenter.GetTranslation("LostSupportText"), candidate.Name, district.LocalizedName,
			string.Join(", ", model.Relationships.Select(relationship => Describe(district, candidate, relationship.PatronIdentifier, relationship.PreviousInfluence))));
		behaviour.Show();
	}

	// A patron's name with its relationship to the candidate before and now.
	public static string Describe(DistrictViewModel district, CandidateViewModel candidate, string patronId, int previous) {
		// The patron is found in the notification's district. Its relationship to the candidate is
		// read now, so the number after ">" is the current value, while the one before it is the
		// value saved in the entry.
		PatronViewModel patron = district.FindPatronById(patronId);
		return string.Format("{0} {1} > {2}", patron.Name, previous, patron.FindRelationship(candidate.Identifier).Value);
	}
}
