using System.Collections;

using Common.Signal;
using Game;

public class CandidatesManagerView : CandidatesManagerViewViewBase
{
    public override void Awake()
    {
        base.Awake();
        GameSignals.PREPARE_CANDIDATES.AddListener(PrepareCandidates);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.PREPARE_CANDIDATES.RemoveListener(PrepareCandidates);
    }

    private void PrepareCandidates(ISignalParameters parameters)
    {
        ExecuteInitializeCandidates();
        StartCoroutine(DispatchCandidatesInitialized());
    }

    // One frame later, so the districts of the same setup exist too when it is heard.
    private IEnumerator DispatchCandidatesInitialized()
    {
        yield return null;
        GameSignals.CANDIDATES_INITIALIZED.Dispatch();
    }
}
