/*
 * Starts a fixed setup from a serialized district set and starting district. One frame after
 * Awake, and again on RESET_GAME, it resets the game, unloads the selected district set scene if
 * there is one and dispatches BEGIN_SETUP. The automatic start is skipped in AI optimization mode.
 * Every DISTRICTS_LOADED then applies the two serialized ids one frame later and dispatches
 * EXECUTE_FINAL_SETUP.
 */
using Common.Signal;
using Game;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class QuickSetupView : QuickSetupViewViewBase
{
    [SerializeField]
    private string districtSetId = null;
    [SerializeField]
    private string startingDistrict = null;

    public override void Awake()
    {
        base.Awake();
        Assertion.AssertNotEmpty(districtSetId);
        Assertion.AssertNotEmpty(startingDistrict);
        GameSignals.DISTRICTS_LOADED.AddListener(OnDistrictsLoaded);
        GameSignals.RESET_GAME.AddListener(ResetGame);
        StartCoroutine(BeginSetup());
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.DISTRICTS_LOADED.RemoveListener(OnDistrictsLoaded);
        GameSignals.RESET_GAME.RemoveListener(ResetGame);
    }

    private IEnumerator BeginSetup()
    {
        yield return null;

        if (!AiOptimization.IsAiOptimizationMode())
        {
            DoResetGame();
        }
    }

    private void ResetGame(ISignalParameters parameters)
    {
        Debug.Log("Triggering begin setup...");
        DoResetGame();
    }

    private void DoResetGame()
    {
        ExecuteReset();

        if (!string.IsNullOrEmpty(ModelCenter.DistrictsManager.SelectedDistrictSet))
        {
            SceneManager.UnloadScene(ModelCenter.DistrictsManager.SelectedDistrictSet);
        }

        GameSignals.BEGIN_SETUP.Dispatch();
    }

    private void OnDistrictsLoaded(ISignalParameters parameters)
    {
        // Nothing gates this handler, so every district load runs the final setup.
        StartCoroutine(DoFinalSetup());
    }

    private IEnumerator DoFinalSetup()
    {
        yield return null;
        ExecuteSetSelectedDistrictSet(districtSetId);
        ExecuteSetCandidate1StartingDistrict(startingDistrict);
        GameSignals.EXECUTE_FINAL_SETUP.Dispatch();
    }
}
