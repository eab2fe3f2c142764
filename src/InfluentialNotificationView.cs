/*
 * Detail window for an influential notification. On SHOW_INFLUENTIAL_NOTIFICATION_DETAILS it looks
 * up the district and candidate named by the view model and writes both names into the translated
 * "InfluentialText" template. It then updates the district icon, the three-bar reputation display
 * with its labels, and one patron tab per relationship in the model, and finally shows the window.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

public class InfluentialNotificationView : InfluentialNotificationViewViewBase {
	[SerializeField]
	private DistrictSmallIconDisplay districtDisplay;

	[SerializeField]
	private NotificationWindowBehaviour behaviour;

	[SerializeField]
	private Text notificationText;

	[SerializeField]
	private ThreeBarReputationDisplay reputationDisplay;

	[SerializeField]
	private Text[] reputationChangeLabels;

	[SerializeField]
	private PatronTab[] patronDisplays;

	/// <summary>
	/// Values from the latest UpdateReputation; slot 1 always holds the first candidate's
	/// reputation and slot 2 the second's.
	/// </summary>
	private int currentReputation1;
	private int currentReputation2;
	private int currentUndecided;
	private int population;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(behaviour);
		Assertion.AssertNotNull(notificationText);
		Assertion.AssertNotNull(districtDisplay);
		Assertion.AssertNotNull(reputationDisplay);
		Assertion.AssertNotNull(districtDisplay);
		Assertion.AssertNotNull(reputationChangeLabels);
		Assertion.Assert(reputationChangeLabels.Length > 0);
		Assertion.Assert(patronDisplays.Length > 0);

		GameSignals.SHOW_INFLUENTIAL_NOTIFICATION_DETAILS.AddListener(ShowInfluentialNotificationDetails);
	}

	public override void OnDestroy() {
		base.OnDestroy();
		GameSignals.SHOW_INFLUENTIAL_NOTIFICATION_DETAILS.RemoveListener(ShowInfluentialNotificationDetails);
	}

	private void ShowInfluentialNotificationDetails(ISignalParameters parameters) {
		InfluentialNotificationViewModel model = parameters.GetParameter("InfluentialNotificationViewModel") as InfluentialNotificationViewModel;

		UpdateDisplay(model);

		behaviour.Show();
	}

	private void UpdateDisplay(InfluentialNotificationViewModel model) {
		DistrictViewModel district = model.DistrictId.GetDistrictViewModel();
		CandidateViewModel candidate = model.CandidateId.GetCandidateViewModel();

		string notificationTextTemplate = LocalizationCenter.GetTranslation("InfluentialText");
		notificationText.text = string.Format(notificationTextTemplate, district.LocalizedName, candidate.Name);
		districtDisplay.UpdateDisplay(district.Identifier);
		UpdateReputation(model, candidate, district);
		UpdatePatronsDisplay(model, candidate, district);
	}

	//REPUTATION
	private void UpdateReputation(InfluentialNotificationViewModel model, CandidateViewModel candidate, DistrictViewModel district) {
		// Orders the two reputations by candidate index, not by which candidate the notification
		// is about: for a notification about the candidate at index 1, reputation1 is its
		// opponent's and reputation2 is its own.
		if (candidate.ParentCandidatesManager.GetCandidateIndex(candidate) == 0) {
			ReputationViewModel reputation1 = district.FindReputation(candidate.Identifier);
			currentReputation1 = reputation1.Value;
			ReputationViewModel reputation2 = district.FindReputation(candidate.Opponent.Identifier);
			currentReputation2 = reputation2.Value;
		} else {
			ReputationViewModel reputation1 = district.FindReputation(candidate.Opponent.Identifier);
			currentReputation1 = reputation1.Value;
			ReputationViewModel reputation2 = district.FindReputation(candidate.Identifier);
			currentReputation2 = reputation2.Value;
		}

		// Population that neither candidate holds counts as undecided: a population of 10000 with
		// reputations 4000 and 3500 gives 2500.
		currentUndecided = district.Population - (currentReputation1 + currentReputation2);
		population = district.Population;

		reputationDisplay.UpdateDisplay(currentReputation1, currentReputation2, population);

		// Labels 0, 1 and 2 show the first candidate, the second candidate and the undecided
		// count, comma-separated, for example 2,500.
		reputationChangeLabels[0].text = TextUtils.AsCommaSeparated(currentReputation1);
		reputationChangeLabels[1].text = TextUtils.AsCommaSeparated(currentReputation2);
		reputationChangeLabels[2].text = TextUtils.AsCommaSeparated(currentUndecided);
	}

	//PATRONS
	private void UpdatePatronsDisplay(InfluentialNotificationViewModel model, CandidateViewModel candidate, DistrictViewModel district) {
		// Tab i shows the patron of relationship i as seen from the notification's candidate; tabs
		// past the relationship count are not touched and keep their previous content.
		for (int i = 0; i < model.Relationships.Count; i++) {
			InfluentialRelationshipNotificationViewModel relationship = model.Relationships[i];
			PatronViewModel patron = district.FindPatronById(relationship.PatronIdentifier);

			patronDisplays[i].UpdateDisplay(patron, candidate.Identifier);
		}
	}
}
