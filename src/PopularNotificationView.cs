/*
 * Shows a notification window when a district turns popular for a candidate. Awake subscribes
 * ShowPopularNotificationDetails to SHOW_POPULAR_NOTIFICATION_DETAILS, and OnDestroy unsubscribes
 * it. The handler reads the view model from the signal. UpdateDisplay then looks up the district
 * and candidate by id and fills, in order, the localized text, the district icon, the reputation
 * bars with their three number labels and the patron tabs. Only after that is the window shown.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

public class PopularNotificationView : PopularNotificationViewViewBase
{
    [SerializeField]
    private DistrictSmallIconDisplay districtDisplay = null;
    [SerializeField]
    private NotificationWindowBehaviour behaviour = null;
    [SerializeField]
    private Text notificationText = null;
    [SerializeField]
    private ThreeBarReputationDisplay reputationDisplay = null;
    [SerializeField]
    private Text[] reputationChangeLabels = null;
    [SerializeField]
    private PatronTab[] patronDisplays = null;
    /// <summary>
    /// Reputation of the first and second bar slots, the population neither candidate holds, and
    /// the district population, all overwritten on each UpdateReputation call.
    /// </summary>
    private int currentReputation1;
    private int currentReputation2;
    private int currentUndecided;
    private int population;

    public override void Awake()
    {
        base.Awake();
        Assertion.AssertNotNull(behaviour);
        Assertion.AssertNotNull(notificationText);
        Assertion.AssertNotNull(districtDisplay);
        Assertion.AssertNotNull(reputationDisplay);
        Assertion.AssertNotNull(districtDisplay);
        Assertion.AssertNotNull(reputationChangeLabels);
        // UpdateReputation writes labels 0, 1 and 2, and UpdatePatronsDisplay writes one tab per
        // relationship, so the arrays need at least that many entries.
        Assertion.Assert(reputationChangeLabels.Length > 0);
        Assertion.Assert(patronDisplays.Length > 0);
        GameSignals.SHOW_POPULAR_NOTIFICATION_DETAILS.AddListener(ShowPopularNotificationDetails);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.SHOW_POPULAR_NOTIFICATION_DETAILS.RemoveListener(ShowPopularNotificationDetails);
    }

    private void ShowPopularNotificationDetails(ISignalParameters parameters)
    {
        var popularNotificationViewModel = parameters.GetParameter("PopularNotificationViewModel") as PopularNotificationViewModel;
        // The display is filled before Show, so the window opens with the current values.
        UpdateDisplay(popularNotificationViewModel);
        behaviour.Show();
    }

    private void UpdateDisplay(PopularNotificationViewModel model)
    {
        DistrictViewModel district = CoreUtils.GetDistrictViewModel(model.DistrictId);
        CandidateViewModel candidate = CoreUtils.GetCandidateViewModel(model.CandidateId);
        string text = LocalizationCenter.GetTranslation("PopularText");
        // The localized "PopularText" is a format string: {0} takes the district name and {1} the
        // candidate name.
        notificationText.text = string.Format(text, district.LocalizedName, candidate.Name);
        districtDisplay.UpdateDisplay(district.Identifier);
        UpdateReputation(model, candidate, district);
        UpdatePatronsDisplay(model, candidate, district);
    }

    private void UpdateReputation(PopularNotificationViewModel model, CandidateViewModel candidate, DistrictViewModel district)
    {
        // The candidate's index in its manager sets the slot order. At index 0 the candidate fills
        // slot 1 and the opponent slot 2; at any other index the two are swapped.
        int index = candidate.ParentCandidatesManager.GetCandidateIndex(candidate);

        if (index == 0)
        {
            ReputationViewModel reputation1 = district.FindReputation(candidate.Identifier);
            currentReputation1 = reputation1.Value;
            ReputationViewModel reputation2 = district.FindReputation(candidate.Opponent.Identifier);
            currentReputation2 = reputation2.Value;
        }
        else
        {
            ReputationViewModel reputation1 = district.FindReputation(candidate.Opponent.Identifier);
            currentReputation1 = reputation1.Value;
            ReputationViewModel reputation2 = district.FindReputation(candidate.Identifier);
            currentReputation2 = reputation2.Value;
        }

        // Undecided is the population neither candidate holds; a population of 10,000 with 4,000
        // and 3,500 gives 2,500.
        currentUndecided = district.Population - (currentReputation1 + currentReputation2);
        population = district.Population;
        reputationDisplay.UpdateDisplay(currentReputation1, currentReputation2, population);
        reputationChangeLabels[0].text = Common.TextUtils.AsCommaSeparated(currentReputation1);
        reputationChangeLabels[1].text = Common.TextUtils.AsCommaSeparated(currentReputation2);
        reputationChangeLabels[2].text = Common.TextUtils.AsCommaSeparated(currentUndecided);
    }

    private void UpdatePatronsDisplay(PopularNotificationViewModel model, CandidateViewModel candidate, DistrictViewModel district)
    {
        // Tab i shows the patron of relationship i, found by id in the district and drawn for this
        // candidate. Tabs beyond the relationship count keep what they showed before.
        for (int index = 0; index < model.Relationships.Count; ++index)
        {
            PopularRelationshipNotificationViewModel relationship = model.Relationships[index];
            PatronViewModel patron = district.FindPatronById(relationship.PatronIdentifier);
            patronDisplays[index].UpdateDisplay(patron, candidate.Identifier);
        }
    }
}
