/*
 * Fills the concern selectors from the first candidate's issues when the setup signal fires, then
 * forwards each later change to that candidate through ExecuteChangeCandidate1Issue. The listener
 * that Awake adds is removed in OnDestroy, so a destroyed view is never called.
 */
using Common.Signal;
using Game;
using UnityEngine;

// The player's two platform concerns, and the start of the game once the setup is done.
public class PlatformSelectionView : PlatformSelectionViewViewBase
{
    [SerializeField]
    private ConcernSelector[] selectors;

    public override void Awake()
    {
        base.Awake();
        GameSignals.OPEN_PLATFORM_SELECTION_SETUP.AddListener(Open);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.OPEN_PLATFORM_SELECTION_SETUP.RemoveListener(Open);
    }

    private void Open(ISignalParameters parameters)
    {
        for (int i = 0; i < selectors.Length; ++i)
        {
            // Selector i takes issue i, so Candidate1 must have at least as many issues as there
            // are selectors. Opening dispatches only the issues signal, not the platform one.
            selectors[i].SelectConcern(ModelCenter.CandidatesManager.Candidate1.Issues[i].Name);
        }
        GameSignals.ISSUES_SELECTION_CHANGED.Dispatch();
    }

    public void SelectNextConcern(int index)
    {
        selectors[index].SelectNext();
        Apply(index);
    }

    public void SelectPreviousConcern(int index)
    {
        selectors[index].SelectPrevious();
        Apply(index);
    }

    private void Apply(int index)
    {
        // The selector has already moved, so the name sent is the one now selected at that index.
        ExecuteChangeCandidate1Issue(new ChangeIssueData { Index = index, Name = selectors[index].SelectedConcern.Id });
        GameSignals.ISSUES_SELECTION_CHANGED.Dispatch();
        GameSignals.SELECTED_PLATFORM_CHANGED.Dispatch();
    }

    public void DoStart()
    {
        GameSignals.EXECUTE_FINAL_SETUP.Dispatch();
    }
}
