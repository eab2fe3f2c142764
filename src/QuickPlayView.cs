/*
 * Runs a quick play start: a fade to black, a reset and random setup, then a fade back.
 * REQUEST_QUICK_PLAY sends BEGIN to a state machine that moves through Idle, FadeOut, Setup and
 * FadeIn and back to Idle, each later step on FINISHED. Setup tears down the current game and
 * dispatches BEGIN_SETUP. The FINISHED that leaves Setup comes from DoFinalSetup, which starts on
 * DISTRICTS_LOADED after a quick play request and picks a random district set, home district,
 * staff, bonuses and unique action. Update advances the machine each frame.
 */
using Common.Fsm;
using Common.Query;
using Common.Signal;
using Common.Utils;
using Game;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class QuickPlayView : QuickPlayViewViewBase
{
	private const string IDLE = "Idle";
	private const string BEGIN = "Begin";
	private const string FINISHED = "Finished";

    [SerializeField]
    private CandidatesManagerViewBase candidatesManagerView = null;
    [SerializeField]
    private Image fadeCover = null;
    [SerializeField]
    private string inputLayerName = null;
    private Fsm fsm = new Fsm("QuickPlayView");
    /// <summary>
    /// Set in DoSetup and cleared once DoFinalSetup starts, so district loads not caused by a quick
    /// play are ignored here.
    /// </summary>
    private bool quickPlayRequested;

    public override void Awake()
    {
        base.Awake();
        Assertion.AssertNotNull(candidatesManagerView);
        Assertion.AssertNotNull(fadeCover);
        Assertion.AssertNotEmpty(inputLayerName);
        PrepareFsm();
        GameSignals.REQUEST_QUICK_PLAY.AddListener(DoQuickPlay);
        GameSignals.DISTRICTS_LOADED.AddListener(OnDistrictsLoaded);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.REQUEST_QUICK_PLAY.RemoveListener(DoQuickPlay);
        GameSignals.DISTRICTS_LOADED.RemoveListener(OnDistrictsLoaded);
    }

    private void PrepareFsm()
    {
        FsmState idleState = fsm.AddState(IDLE);
        FsmState beginFadeOut = fsm.AddState("FadeOut");
        FsmState setupState = fsm.AddState("Setup");
        FsmState endFadeIn = fsm.AddState("FadeIn");

        beginFadeOut.AddAction(new FsmDelegateAction(beginFadeOut, (owner) =>
        {
            // The named input layer stays pushed while the cover fades in over one second with
            // ease-out. It is popped in the completion callback, just before FINISHED.
            InputLayerUtils.PushInputLayer(inputLayerName);

            LeanTween.alpha(fadeCover.rectTransform, 1.0f, 1.0f).setEase(LeanTweenType.easeOutQuad).setOnComplete(() =>
            {
                InputLayerUtils.PopInputLayer(inputLayerName);
                owner.SendEvent(FINISHED);
            });
        }));

        setupState.AddAction(new FsmDelegateAction(setupState, DoSetup));

        endFadeIn.AddAction(new FsmDelegateAction(endFadeIn, (owner) =>
        {
            InputLayerUtils.PushInputLayer(inputLayerName);

            // Same pattern as the fade out, taking the cover alpha from 1 back to 0.
            LeanTween.alpha(fadeCover.rectTransform, 0.0f, 1.0f).setEase(LeanTweenType.easeOutQuad).setOnComplete(() =>
            {
                InputLayerUtils.PopInputLayer(inputLayerName);
                owner.SendEvent(FINISHED);
            });
        }));

        // Only Idle has a BEGIN transition; every other state advances on FINISHED.
        idleState.AddTransition(BEGIN, beginFadeOut);
        beginFadeOut.AddTransition(FINISHED, setupState);
        setupState.AddTransition(FINISHED, endFadeIn);
        endFadeIn.AddTransition(FINISHED, idleState);

        fsm.Start(IDLE);
    }

    public override void Update()
    {
        base.Update();
        fsm.Update();
    }

    private void DoQuickPlay(ISignalParameters parameters)
    {
        GameSignals.APPLY_TITLE_COVER.Dispatch();
        // The title cover signal goes out before the fade starts.
        fsm.SendEvent(BEGIN);
    }

    private void DoSetup(FsmState owner)
    {
        quickPlayRequested = true;
        ExecuteReset();

        // The scene named by the selected district set is unloaded only when one is set; the title
        // mock scene is always unloaded before setup restarts.
        if (!string.IsNullOrEmpty(ModelCenter.DistrictsManager.SelectedDistrictSet))
        {
            SceneManager.UnloadScene(ModelCenter.DistrictsManager.SelectedDistrictSet);
        }

        SceneManager.UnloadScene("TitleMockGame");
        GameSignals.BEGIN_SETUP.Dispatch();
        GameSignals.CLOSE_TITLE_SCREEN.Dispatch();
    }

    private void OnDistrictsLoaded(ISignalParameters parameters)
    {
        if (quickPlayRequested)
        {
            StartCoroutine(DoFinalSetup());
            quickPlayRequested = false;
        }
    }

    private IEnumerator DoFinalSetup()
    {
        // Waits one frame after DISTRICTS_LOADED before choosing the setup.
        yield return null;
        var districtSet = QuerySystem.Query<DistrictSetData>("GetRandomDistrictSetData");
        ExecuteSetSelectedDistrictSet(districtSet.Id);
        // Unity's integer Random.Range excludes the maximum, so a set of 5 districts gives an
        // index from 0 to 4.
        int index = Random.Range(0, districtSet.Count);
        ExecuteSetCandidate1StartingDistrict(districtSet.GetAt(index).Id);
        ExecuteSetupRandomStaff();
        ExecuteRandomizeCandidate1Bonuses();
        CandidateActionEntry[] entries = QuerySystem.Query<CandidateActionEntry[]>("GetCandidateActionEntries");
        int entryIndex = Random.Range(0, entries.Length);
        candidatesManagerView.ExecuteSetCandidate1UniqueAction(entries[entryIndex].Id);
        GameSignals.EXECUTE_FINAL_SETUP.Dispatch();
        // This FINISHED moves the machine from Setup to FadeIn.
        fsm.SendEvent(FINISHED);
    }
}
