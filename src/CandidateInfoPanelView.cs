/*
 * When the current candidate changes, shows its name and fills the issue displays in order;
 * displays with no matching issue keep whatever they showed before.
 */
using Game;
using UnityEngine;
using UnityEngine.UI;

// The current candidate's name and platform issues.
public class CandidateInfoPanelView : CandidateInfoPanelViewViewBase
{
    [SerializeField]
    private Text nameLabel;

    [SerializeField]
    private CandidateIssueDisplay[] issueDisplays;

    public override void CurrentCandidateChanged(CandidateViewModel candidate)
    {
        // A null candidate leaves the name and displays as they were.
        if (candidate == null)
        {
            return;
        }
        nameLabel.text = candidate.Name;
        // The loop stops at the shorter list: three displays and two issues update displays 0 and
        // 1.
        for (int i = 0; i < issueDisplays.Length && i < candidate.Issues.Count; ++i)
        {
            issueDisplays[i].UpdateDisplay(candidate.Issues[i]);
        }
    }
}
