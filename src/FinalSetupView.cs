/*
 * Runs the last stage of game setup as a five-state machine, Idle, ClearPanels, Setup, Wait and
 * Transition, where each state is reached by the Begin or Finished event. BEGIN_SETUP shows the
 * cover and restarts the machine in Idle, and EXECUTE_FINAL_SETUP sends Begin. Setup loads the
 * chosen district-set scene additively, and a coroutine started there prepares districts, staff
 * and district values one frame later, either restoring a saved game or handing out new-game
 * bonuses. Wait holds on a timer, and Transition asks for a scene transition whose action hides
 * the cover and starts play.
 */
using Common;
using Common.Fsm;
using Common.Fsm.Action;
using Common.Query;
using Common.Signal;
using Game;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FinalSetupView : FinalSetupViewViewBase {
	private const string IDLE = "Idle";
	private const string BEGIN = "Begin";
	private const string FINISHED = "Finished";

	private const float FADE_DURATION = 0.5f;

	private static readonly Color START_COLOR = ColorUtils.NewColor(0, 0, 0, 0);
	private static readonly Color END_COLOR = ColorUtils.NewColor(0, 0, 0, 255);

	private static readonly BoolGameVariable ENABLE_RELATIONSHIP_DISTRIBUTION = new BoolGameVariable("EnableRelationshipDistribution");
	private static readonly BoolGameVariable USE_RANDOM_STAFF_IN_QUICK_GAME = new BoolGameVariable("UseRandomStaffInQuickGame");

	[SerializeField]
	private Image cover;
	[SerializeField]
	private DistrictsManagerResolverView districtsManagerResolverView;

	[SerializeField]
	private string inputLayerName;

	private Fsm fsm;

	private FsmState transition;

	[SerializeField]
	private string currentState;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(cover);
		Assertion.AssertNotNull(districtsManagerResolverView);
		Assertion.AssertNotEmpty(inputLayerName);

		PrepareFsm();
		GameSignals.BEGIN_SETUP.AddListener(OnBeginSetup);
		GameSignals.EXECUTE_FINAL_SETUP.AddListener(ExecuteFinalSetup);

		QuerySystem.RegisterResolver("IsGameSetupFinished", (IQueryRequest request, IMutableQueryResult result) => {
			// True from the moment Transition is entered, and no transition leaves that state, so
			// it stays true until OnBeginSetup restarts the machine in Idle.
			result.Set(fsm.GetCurrentState() == transition);
		});
	}

	public override void OnDestroy() {
		base.OnDestroy();
		GameSignals.BEGIN_SETUP.RemoveListener(OnBeginSetup);
		GameSignals.EXECUTE_FINAL_SETUP.RemoveListener(ExecuteFinalSetup);
	}

	private void PrepareFsm() {
		fsm = new Fsm(typeof(FinalSetupView).Name);

		FsmState idle = fsm.AddState(IDLE);
		FsmState clearPanels = fsm.AddState("ClearPanels");
		FsmState setup = fsm.AddState("Setup");
		FsmState afterSetup = fsm.AddState("Wait");
		transition = fsm.AddState("Transition");

		clearPanels.AddAction(new FsmDelegateAction(clearPanels, (FsmState owner) => {
			InputLayerUtils.PushInputLayer(inputLayerName);

			GameSignals.CLEAR_SETUP_PANELS.Dispatch();

			// Sends Finished at once, so the machine goes straight on to Setup.
			owner.SendEvent(FINISHED);
		}));

		setup.AddAction(new FsmDelegateAction(setup, (FsmState owner) => {
			// Setup sends no event itself; the coroutine started here sends Finished once the
			// after-load work is done.
			DoSetupBeforeMapLoaded();
		}));

		afterSetup.AddAction(new FsmDelegateAction(afterSetup, (FsmState owner) => {
			// In AI optimization mode Wait ends at once; otherwise the timed action below sends
			// Finished.
			if (AiOptimization.IsAiOptimizationMode()) {
				owner.SendEvent(FINISHED);
			}
		}));

		var waitForTime = new TimedWaitAction(afterSetup, "SystemTime", FINISHED);
		// Initialised with 2 on the "SystemTime" timer; once the wait ends it sends Finished,
		// moving Wait to Transition.
		waitForTime.Init(2);

		afterSetup.AddAction(waitForTime);

		transition.AddAction(new FsmDelegateAction(transition, (FsmState owner) => {
			InputLayerUtils.PopInputLayer(inputLayerName);

			Signal signal = GameSignals.REQUEST_SCENE_TRANSITION;
			// The signal object is shared, so its parameters are cleared before this dispatch adds
			// its own.
			signal.ClearParameters();
			signal.AddParameter("TransitionAction", new System.Action(TransitionRoutines));
			signal.Dispatch();
		}));

		idle.AddTransition(BEGIN, clearPanels);
		clearPanels.AddTransition(FINISHED, setup);
		setup.AddTransition(FINISHED, afterSetup);
		afterSetup.AddTransition(FINISHED, transition);
	}

	private void TransitionRoutines() {
		// Hides the cover shown in OnBeginSetup, then dispatches, in this order, the signals that
		// end setup and restart the turn sequence.
		cover.gameObject.Deactivate();

		GameSignals.GAME_SETUP_FINISHED.Dispatch();
		GameSignals.PROCESS_WEEKEND_REPORT.Dispatch();
		GameSignals.HIDE_CANDIDATE_SPLASH_IMMEDIATELY.Dispatch();
		GameSignals.RESTART_TURN_SEQUENCE.Dispatch();
	}

	private void OnBeginSetup(ISignalParameters parameters) {
		cover.gameObject.Activate();
		// Restarting in Idle resets a machine that may have reached Transition before; nothing
		// runs until Begin arrives.
		fsm.Start(IDLE);
	}

	private void ExecuteFinalSetup(ISignalParameters parameters) {
		fsm.SendEvent(BEGIN);
	}

	// we need to load our scene before we can properly set up our
	// viewmodels and our views, so most of the work begins after
	// scene loads
	private void DoSetupBeforeMapLoaded() {
		//set up our staff type before loading districts
		ExecuteSetupCandidateStaff(ModelCenter.CandidatesManager.Candidate1);

		//load the map!
		Assertion.AssertNotEmpty(ModelCenter.DistrictsManager.SelectedDistrictSet);
		SceneManager.LoadScene(ModelCenter.DistrictsManager.SelectedDistrictSet, LoadSceneMode.Additive);

		//do the rest after the map loads
		StartCoroutine(DoSetupAfterMapLoaded());
	}

	private IEnumerator DoSetupAfterMapLoaded() {
		//after a scene load the first frame we cannot do stuff, wait for next frame
		yield return null;

		// Chooses the path below: a loaded game restores saved state, and a new game creates the
		// opponent and hands out bonuses and, optionally, relationships.
		bool isLoading = QuerySystem.Query<bool>("IsLoadingGame");

		districtsManagerResolverView.ExecutePrepareCurrentMapDistricts();
		if (!isLoading) {
			//create the opponent here so relationships and their boosts
			//can be distributed to it
			ExecuteSetupOpponent();
		}

		// Random staff are assigned before DistributeStaffType, so the staff it records in history
		// are the ones now in place.
		if(USE_RANDOM_STAFF_IN_QUICK_GAME.Value) {
			ExecuteSetupRandomStaff();
		}

		DistributeStaffType(ModelCenter.CandidatesManager.Candidate1);
		ExecutePrepareDistrictsReputation();
		ExecutePrepareDistrictsScandal();
		ExecutePrepareDistrictFunds();

		if (isLoading) {
			//reload the state saved from the previous game
			GameSignals.PROCESS_LOAD_AFTER_MAP_LOADED.Dispatch();
		} else {
			if (ENABLE_RELATIONSHIP_DISTRIBUTION.Value) {
				DistributeRelationship(ModelCenter.DistrictsManager.SelectedDistrictSet);
			}

			ExecuteSetupOpponentBonuses();
			ExecuteResolveStartingBonuses();
			ExecuteSetupCandidatesStartingDistrict();
			ExecuteMoveAllStaffToStartingDistrict();
		}
		ExecuteFinalizeSetup();

		GameSignals.BEGIN_CANDIDATE_SPLASH.Dispatch();
		fsm.SendEvent(FINISHED);
	}

	/// <summary>
	/// Dispatches TRACK_STAFF_ACHIEVEMENTS for the candidate, then appends to StaffHistory each
	/// staff entry whose Type is not NONE; staff [A, NONE, B] adds A, then B.
	/// </summary>
	private static void DistributeStaffType(CandidateViewModel candidate) {
		Signal signal = GameSignals.TRACK_STAFF_ACHIEVEMENTS;
		signal.ClearParameters();
		signal.AddParameter("CandidateViewModel", candidate);
		signal.Dispatch();

		for (int i = 0; i < candidate.StaffList.Count; i++) {
			if (candidate.StaffList[i].Type == StaffType.NONE) {
				continue;
			}
			candidate.StaffHistory.Add(candidate.StaffList[i]);
		}
	}

	private static void DistributeRelationship(string districtSetId) {
		Signal signal = GameSignals.DISTRIBUTE_RELATIONSHIP;
		signal.ClearParameters();
		signal.AddParameter("DistrictSetId", districtSetId);
		signal.Dispatch();
	}

	public override void Update() {
		base.Update();
		fsm.Update();
		// GetCurrentState is null until the first Start; the name is copied into the serialized
		// currentState field so it shows in the Inspector.
		if (fsm.GetCurrentState() != null) {
			currentState = fsm.GetCurrentState().GetName();
		}
	}
}
