/*
 * Reacts to the splash signals. Show writes one label per candidate, pairing candidate i with the
 * current-map district whose identifier equals that candidate's StartingDistrict, then turns the
 * panel on. Hide turns the panel off.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// Shows both candidates and their home districts while the new game gets ready.
public class CandidatesSplashView : CandidatesSplashViewViewBase
{
    /// <summary>
    /// AssertNotNull only logs, so a missing panel still fails later in Show or Hide.
    /// </summary>
    [SerializeField]
    private GameObject panel;

    [SerializeField]
    private Text[] candidateLabels;

    public override void Awake()
    {
        base.Awake();
        Assertion.AssertNotNull(panel);
        GameSignals.BEGIN_CANDIDATE_SPLASH.AddListener(Show);
        GameSignals.HIDE_CANDIDATE_SPLASH_IMMEDIATELY.AddListener(Hide);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.BEGIN_CANDIDATE_SPLASH.RemoveListener(Show);
        GameSignals.HIDE_CANDIDATE_SPLASH_IMMEDIATELY.RemoveListener(Hide);
    }

    private void Show(ISignalParameters parameters)
    {
        DistrictsManagerViewModel districtsManager = CandidatesManager.ParentModelCenter.DistrictsManager;
        // Labels index the candidates by position, so there must be at least as many candidates as
        // labels. A candidate whose StartingDistrict matches no current district keeps its
        // previous label text.
        for (int i = 0; i < candidateLabels.Length; ++i)
        {
            CandidateViewModel candidate = CandidatesManager.Candidates[i];
            foreach (DistrictViewModel district in districtsManager.CurrentMapDistricts)
            {
                if (district.Identifier == candidate.StartingDistrict)
                {
                    candidateLabels[i].text = string.Format("{0} {1} {2}", candidate.Name, LocalizationCenter.GetTranslation("From"), district.RawData.LocalizedDisplayName);
                }
            }
        }
        panel.Activate();
    }

    private void Hide(ISignalParameters parameters)
    {
        panel.Deactivate();
    }
}
