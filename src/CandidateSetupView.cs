/*
 * Owns the setup screen's frame and the candidate splash display. START_UI_SETUP shows the root
 * and background, resets the blur camera, pushes the setup input layer and fires the tutorial
 * signal named in the inspector. GAME_SETUP_FINISHED hides the background and pops that layer.
 * Each change signal during setup is forwarded to candidateDisplay together with candidate 1, the
 * only candidate this view shows.
 */
using UnityEngine;
using Common;
using Common.Signal;

public class CandidateSetupView : CandidateSetupViewViewBase
{

	/// <summary>
	/// The same name is used for both the push and the pop, so they stay paired.
	/// </summary>
	private const string SETUP_INPUT_LAYER = "SetupInputLayer";

	[SerializeField]
	private GameObject viewRoot;

	[SerializeField]
	private GameObject background;
	
	[SerializeField]
	private Game.CandidateSplashDisplay candidateDisplay;

	[SerializeField]
	private Material colorOnlyMaterial;

	/// <summary>
	/// True only between pushing the input layer and popping it. It keeps GAME_SETUP_FINISHED from
	/// popping more than once, or popping when OnStartSetup never pushed.
	/// </summary>
	private bool setupThroughUiScreens;
	
	[SerializeField]
	private string tutorialSignal = "Tutorial.CandidateGeneration";

	public override void Awake()
	{
		base.Awake();
		
		Assertion.AssertNotNull(viewRoot);
		Assertion.AssertNotNull(background);
		Assertion.AssertNotNull(candidateDisplay);
		Assertion.AssertNotEmpty(tutorialSignal);
		Assertion.AssertNotNull(colorOnlyMaterial);
		
		Game.GameSignals.START_UI_SETUP.AddListener(OnStartSetup);
		Game.GameSignals.CANDIDATE_SELECTION_CHANGED.AddListener(UpdateCandidateDisplay);
		Game.GameSignals.SELECTED_DISTRICT_SET_CHANGED.AddListener(UpdateMapDisplay);
		Game.GameSignals.STARTING_DISTRICT_SELECTION_CHANGED.AddListener(UpdateStartingDistrictDisplay);
		Game.GameSignals.SELECTED_TRAITS_CHANGED.AddListener(OnTraitsChanged);
		Game.GameSignals.CANDIDATE_ACTION_CHANGED.AddListener(OnCandidateActionChanged);
		Game.GameSignals.ISSUES_SELECTION_CHANGED.AddListener(UpdateIssuesDisplay);
		Game.GameSignals.STARTING_FUNDS_CHANGED.AddListener(UpdateStartingFundsDisplay);
		Game.GameSignals.STAFF_SELECTION_IN_SETUP_CHANGED.AddListener(UpdateStaffDisplay);
		Game.GameSignals.CLEAR_SETUP_PANELS.AddListener(ClosePanel);
		Game.GameSignals.GAME_SETUP_FINISHED.AddListener(OnGameSetupFinished);
		Game.GameSignals.LANGUAGE_CHANGED.AddListener(OnLanguageChanged);
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();

		Game.GameSignals.START_UI_SETUP.RemoveListener(OnStartSetup);
		Game.GameSignals.CANDIDATE_SELECTION_CHANGED.RemoveListener(UpdateCandidateDisplay);
		Game.GameSignals.SELECTED_DISTRICT_SET_CHANGED.RemoveListener(UpdateMapDisplay);
		Game.GameSignals.STARTING_DISTRICT_SELECTION_CHANGED.RemoveListener(UpdateStartingDistrictDisplay);
		Game.GameSignals.SELECTED_TRAITS_CHANGED.RemoveListener(OnTraitsChanged);
		Game.GameSignals.CANDIDATE_ACTION_CHANGED.RemoveListener(OnCandidateActionChanged);
		Game.GameSignals.ISSUES_SELECTION_CHANGED.RemoveListener(UpdateIssuesDisplay);
		Game.GameSignals.STARTING_FUNDS_CHANGED.RemoveListener(UpdateStartingFundsDisplay);
		Game.GameSignals.STAFF_SELECTION_IN_SETUP_CHANGED.RemoveListener(UpdateStaffDisplay);
		Game.GameSignals.CLEAR_SETUP_PANELS.RemoveListener(ClosePanel);
		Game.GameSignals.GAME_SETUP_FINISHED.RemoveListener(OnGameSetupFinished);
		Game.GameSignals.LANGUAGE_CHANGED.RemoveListener(OnLanguageChanged);
	}

	public override void InitializeCandidatesExecuted()
	{
		// Shows the splash as empty until a candidate is chosen.
		candidateDisplay.ShowAsEmpty();
	}

	private void UpdateCandidateDisplay(ISignalParameters parameters)
	{
		candidateDisplay.UpdateCandidateDisplay(CandidatesManager.Candidate1, colorOnlyMaterial);
	}
	
	private void UpdateMapDisplay(ISignalParameters parameters)
	{
		candidateDisplay.UpdateMapDisplay(CandidatesManager.Candidate1);
	}

	private void UpdateStartingDistrictDisplay(ISignalParameters parameters)
	{
		candidateDisplay.UpdateStartingDistrictDisplay(CandidatesManager.Candidate1);
	}
	
	private void UpdateIssuesDisplay(ISignalParameters parameters)
	{
		candidateDisplay.UpdatePlatformDisplays(CandidatesManager.Candidate1);
	}

	private void UpdateStartingFundsDisplay(ISignalParameters parameters)
	{
		candidateDisplay.UpdateStartingFundsDisplay(CandidatesManager.Candidate1);
	}

	private void UpdateStaffDisplay(ISignalParameters parameters)
	{
		candidateDisplay.UpdateStaffDisplays(CandidatesManager.Candidate1);
	}

	private void OnStartSetup(ISignalParameters parameters)
	{
		viewRoot.Activate();
		background.Activate();
		
		// Deactivates, then activates, so the blur camera starts fresh even if it was already on.
		Game.GameSignals.DEACTIVATE_BLUR_UI_CAMERA.Dispatch();
		Game.GameSignals.ACTIVATE_BLUR_UI_CAMERA.Dispatch();

		DoSetupPreparation();
	}

	private void DoSetupPreparation()
	{
		Game.InputLayerUtils.PushInputLayer(SETUP_INPUT_LAYER);
		setupThroughUiScreens = true;
		
		Game.GameSignals.GetSignal(tutorialSignal).Dispatch();
	}
	
	private void ClosePanel(ISignalParameters parameters)
	{
		// Hides only viewRoot; the background stays up until GAME_SETUP_FINISHED.
		viewRoot.Deactivate();
	}

	private void OnGameSetupFinished(ISignalParameters parameters)
	{
		background.Deactivate();
		
		if (setupThroughUiScreens)
		{
			Game.InputLayerUtils.PopInputLayer(SETUP_INPUT_LAYER);
			setupThroughUiScreens = false;
		}
	}

	private void OnLanguageChanged(ISignalParameters parameters)
	{
		candidateDisplay.UpdateDisplay(CandidatesManager.Candidate1);
	}

	private void OnTraitsChanged(ISignalParameters parameters)
	{
		// The cast unboxes, so "Index" must hold a boxed int or the cast throws. The as cast
		// yields null if "BonusEntryData" holds another type.
		var index = (int)parameters.GetParameter("Index");
		var bonusEntry = parameters.GetParameter("BonusEntryData") as Game.BonusEntryData;

		candidateDisplay.UpdateTraitDisplay(index, bonusEntry);
	}

	private void OnCandidateActionChanged(ISignalParameters parameters)
	{
		// Yields null if "Action" is not a string.
		var action = parameters.GetParameter("Action") as string;

		candidateDisplay.UpdateAbilityDisplay(action);
	}
}
