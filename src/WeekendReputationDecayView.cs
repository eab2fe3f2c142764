/*
 * When reputation decay is applied, hides every district display. It then fills displays in order
 * with the decay items that belong to candidate 1, showing each one it uses. Items for other
 * candidates are skipped, and unused displays stay hidden.
 */
using Game;
using UnityEngine;

public class WeekendReputationDecayView : WeekendReputationDecayViewViewBase
{

    [SerializeField]
    private WeekendReportDistrictDisplay[] districtDisplays;

    public override void Awake()
    {
        base.Awake();

        Assertion.Assert(districtDisplays.Length > 0);
    }

    public override void ApplyReputationDecayExecuted()
    {

        for (int i = 0; i < districtDisplays.Length; ++i)
        {
            districtDisplays[i].Hide();
        }

        var displayIndex = 0;
        var candidate1Id = ReputationDecayManager.ModelCenter.CandidatesManager.Candidate1.Identifier;
        for (int i = 0; i < ReputationDecayManager.DecayItems.Count; ++i)
        {
            var decayItem = ReputationDecayManager.DecayItems[i];

            if (!decayItem.CandidateId.Equals(candidate1Id))
            {
                continue;
            }

            // displayIndex advances only for candidate 1 items, so there must be at least as many
            // displays as such items.
            districtDisplays[displayIndex].UpdateDisplay(decayItem);
            districtDisplays[displayIndex].Show();

            displayIndex++;
        }

    }
}
