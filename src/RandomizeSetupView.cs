/*
 * Handles the randomization step of game setup, with one toggle per setup area. Open activates the
 * root view and sets each toggle from the RandomizeSetup flags. DoNext passes every toggle's state
 * to its Execute setter and then calls ExecuteProcess; ProcessExecuted hides the view and opens
 * candidate selection. START_UI_SETUP goes straight to candidate selection through AutoNext
 * without reading the toggles.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

public class RandomizeSetupView : RandomizeSetupViewViewBase
{
    [SerializeField]
    private GameObject rootView = null;
    [SerializeField]
    private Toggle controllerToggle = null;
    [SerializeField]
    private Toggle candidatesAndTraitsToggle = null;
    [SerializeField]
    private Toggle platformToggle = null;
    [SerializeField]
    private Toggle mapToggle = null;
    [SerializeField]
    private Toggle homeDistrictToggle = null;
    [SerializeField]
    private Toggle concernsToggle = null;
    [SerializeField]
    private Toggle populationToggle = null;
    [SerializeField]
    private Toggle patronsToggle = null;
    [SerializeField]
    private Toggle staffToggle = null;

    public override void Awake()
    {
        base.Awake();
        Assertion.AssertNotNull(rootView);
        Assertion.AssertNotNull(controllerToggle);
        Assertion.AssertNotNull(candidatesAndTraitsToggle);
        Assertion.AssertNotNull(platformToggle);
        Assertion.AssertNotNull(mapToggle);
        Assertion.AssertNotNull(homeDistrictToggle);
        Assertion.AssertNotNull(concernsToggle);
        Assertion.AssertNotNull(populationToggle);
        Assertion.AssertNotNull(patronsToggle);
        Assertion.AssertNotNull(staffToggle);
        GameSignals.START_UI_SETUP.AddListener(AutoNext);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.START_UI_SETUP.RemoveListener(AutoNext);
    }

    private void Open(ISignalParameters parameters)
    {
        rootView.Activate();
        candidatesAndTraitsToggle.isOn = RandomizeSetup.CandidateAndTraits;
        platformToggle.isOn = RandomizeSetup.Platform;
        mapToggle.isOn = RandomizeSetup.Map;
        homeDistrictToggle.isOn = RandomizeSetup.HomeDistrict;
        concernsToggle.isOn = RandomizeSetup.DistrictConcerns;
        populationToggle.isOn = RandomizeSetup.DistrictPopulation;
        patronsToggle.isOn = RandomizeSetup.DistrictPatrons;
        staffToggle.isOn = RandomizeSetup.Staff;
    }

    public void DoNext()
    {
        // The eight setters run before ExecuteProcess, so the process sees every choice.
        ExecuteSetCandidateAndTraits(candidatesAndTraitsToggle.isOn);
        ExecuteSetPlatform(platformToggle.isOn);
        ExecuteSetMap(mapToggle.isOn);
        ExecuteSetHomeDistrict(homeDistrictToggle.isOn);
        ExecuteSetDistrictConcerns(concernsToggle.isOn);
        ExecuteSetDistrictPopulation(populationToggle.isOn);
        ExecuteSetDistrictPatrons(patronsToggle.isOn);
        ExecuteSetStaff(staffToggle.isOn);
        ExecuteProcess();
    }

    public override void ProcessExecuted()
    {
        rootView.Deactivate();
        GameSignals.OPEN_CANDIDATE_SELECTION_SETUP.Dispatch();
    }

    private void AutoNext(ISignalParameters parameters)
    {
        // Same end as ProcessExecuted but without the Execute calls, so the stored choices stay as
        // they were.
        rootView.Deactivate();
        GameSignals.OPEN_CANDIDATE_SELECTION_SETUP.Dispatch();
    }
}
