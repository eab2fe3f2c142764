/*
 * Plays the moral compass sequence each time the open-compass signal fires. PrepareCompass resets
 * the panels, needle, flags and counters, then starts a linear state machine that Update ticks
 * every frame. Its states slide the compass in, spin the needle to a sector picked from the first
 * candidate's corruption value, slide compass and chart aside, award one point to the matching
 * achievement counter, and show the main-menu button. The flags set during the spin are read later
 * by the counter state, so that order must hold. OpenMainMenu asks for a scene transition whose
 * callback closes the compass and opens the title screen.
 */
using System;
using Common;
using Common.Fsm;
using Common.Fsm.Action;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

public class MoralCompassView : MoralCompassViewViewBase {
	[SerializeField]
	private MoralCompassAchievementResolverView achievementResolver;
	[SerializeField]
	private RectTransform moralCompass;
	[SerializeField]
	private GameObject needle;
	[SerializeField]
	private RectTransform chart;
	[SerializeField]
	private Text utopianCount;
	[SerializeField]
	private Text pragmaticCount;
	[SerializeField]
	private Text machiavellianCount;
	[SerializeField]
	private Text totalCount;
	[SerializeField]
	private GameObject mainMenuButton;
	[SerializeField]
	private PrefabManager pragmaticPool;
	[SerializeField]
	private PrefabManager utopianPool;
	[SerializeField]
	private PrefabManager machiavellianPool;
	[SerializeField, Tooltip("For debugging purposes only")]
	private string currentState;
	

	/// <summary>
	/// Seconds the first state waits before the compass slides in; it drops to 0.1 when AI
	/// optimization mode is on.
	/// </summary>
	private const float INITIAL_WAIT_DURATION = 0.5f;
	private const float WAIT_DURATION = 2f;
	private const string ADD = "Add";
	private const string DEDUCT = "Deduct";

	/// <summary>
	/// Extra degrees added after twelve full needle turns, one per outcome; the needle is zeroed in
	/// PrepareCompass, so its resting angle equals the chosen offset.
	/// </summary>
	private static readonly float MACHIAVELLIAN_OFFSET = -30f;
	private static readonly float PRAGMATIC_OFFSET = 90f;
	private static readonly float UTOPIAN_OFFSET = -150f;

	private string INIT_FSM = "InitFSM";
	private string NEXT = "Next";

	/// <summary>
	/// Built once in Awake and reused for every opening; PrepareCompass restarts it at InitFsm.
	/// </summary>
	private Fsm fsm;
	/// <summary>
	/// Only one of these is set per spin, and they must start false, because the counter state
	/// checks isUtopian, then isPragmatic, and otherwise falls through to the corrupt branch.
	/// </summary>
	private bool isUtopian;
	private bool isPragmatic;
	private bool isCorrupt;
	private float offsetToUse;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(achievementResolver);
		Assertion.AssertNotNull(moralCompass);
		Assertion.AssertNotNull(needle);
		Assertion.AssertNotNull(chart);
		Assertion.AssertNotNull(mainMenuButton);
		Assertion.AssertNotNull(utopianCount);
		Assertion.AssertNotNull(pragmaticCount);
		Assertion.AssertNotNull(machiavellianCount);
		Assertion.AssertNotNull(totalCount);
		Assertion.AssertNotNull(pragmaticPool);
		Assertion.AssertNotNull(utopianPool);
		Assertion.AssertNotNull(machiavellianPool);
		// The machine must exist before the listener is added, since PrepareCompass starts it.
		PrepareFsm();
		GameSignals.OPEN_MORAL_COMPASS.AddListener(PrepareCompass);
	}

	public override void OnDestroy() {
		base.OnDestroy();
		GameSignals.OPEN_MORAL_COMPASS.RemoveListener(PrepareCompass);
	}

	private void PrepareFsm() {
		fsm = new Fsm("MoralCompassSequence");
		var InitFsm = fsm.AddState(INIT_FSM);
		var SlideCompass = fsm.AddState("SlideCompass");
		var SpinItToWinIt = fsm.AddState("SpinItToWinIt");
		var SlideMoralHistory = fsm.AddState("SlideMoralHistory");
		var IncrementCounter = fsm.AddState("IncrementCounter");
		var ShowButtons = fsm.AddState("ShowButtons");

		// Each state ends with a TimedWaitAction on world time that fires NEXT; the waits are 0.5
		// (or 0.1), 1.75, 3.5, 3 and 1.5 seconds, which gives each state's tweens time to run.
		float waitDuration = AiOptimization.IsAiOptimizationMode() ? 0.1f : INITIAL_WAIT_DURATION;
		var wait = new TimedWaitAction (InitFsm, "WorldTime", NEXT);
		wait.Init (waitDuration);
		InitFsm.AddAction (wait);

		SlideCompass.AddAction(new FsmDelegateAction(SlideCompass, (FsmState owner) => {
			LeanTween.moveX(moralCompass, 0, 1f);
		}));
		var wait2 = new TimedWaitAction (SlideCompass, "WorldTime", NEXT);
		wait2.Init (WAIT_DURATION - 0.25f);
		SlideCompass.AddAction (wait2);

		SpinItToWinIt.AddAction(new FsmDelegateAction(SpinItToWinIt, (FsmState owner) => {
			DeriveCandidateCorruptionMetric();
			GameSignals.ROULETTE_WHEEL.Dispatch();
			// Twelve turns plus the offset over three seconds, easing out; for a utopian result
			// that is 4320 - 150 = 4170 degrees.
			LeanTween.rotateAround(needle, Vector3.forward, 360 * 12 + offsetToUse, 3f).setEase(LeanTweenType.easeOutQuad);
		}));
		var wait3 = new TimedWaitAction (SpinItToWinIt, "WorldTime", NEXT);
		wait3.Init (WAIT_DURATION + 1.5f);
		SpinItToWinIt.AddAction (wait3);

		SlideMoralHistory.AddAction(new FsmDelegateAction(SlideMoralHistory, (FsmState owner) => {
			LeanTween.moveX(moralCompass, -271, 2f).setEase(LeanTweenType.easeInQuad);
			LeanTween.moveX(chart, 271, 2f).setEase(LeanTweenType.easeInQuad);
		}));
		var wait4 = new TimedWaitAction (SlideMoralHistory, "WorldTime", NEXT);
		wait4.Init (WAIT_DURATION + 1f);
		SlideMoralHistory.AddAction (wait4);

		IncrementCounter.AddAction(new FsmDelegateAction(IncrementCounter, (FsmState owner) => {
			Signal signal = GameSignals.TRACK_ACHIEVEMENTS;
			// The signal object is shared, so earlier parameters are cleared before the
			// achievement name is added.
			signal.ClearParameters();
			if (isUtopian) {
				signal.AddParameter("Name", "MoralClean");
				signal.Dispatch();
				AddOnePoint(utopianCount, utopianPool);
			} else if (isPragmatic) {
				signal.AddParameter("Name", "MoralPragmatic");
				signal.Dispatch();
				AddOnePoint(pragmaticCount, pragmaticPool);
			} else {
				signal.AddParameter("Name", "MoralCorrupt");
				signal.Dispatch();
				AddOnePoint(machiavellianCount, machiavellianPool);
			}
		}));
		var wait5 = new TimedWaitAction(IncrementCounter, "WorldTime", NEXT);
		wait5.Init(WAIT_DURATION - 0.5f);
		IncrementCounter.AddAction(wait5);

		// ShowButtons has no wait and no transition, so the sequence stays here until the next
		// PrepareCompass.
		ShowButtons.AddAction(new FsmDelegateAction(ShowButtons, (FsmState owner) => {
			mainMenuButton.SetActive(true);
		}));

		InitFsm.AddTransition(NEXT, SlideCompass);
		SlideCompass.AddTransition(NEXT, SpinItToWinIt);
		SpinItToWinIt.AddTransition(NEXT, SlideMoralHistory);
		SlideMoralHistory.AddTransition(NEXT, IncrementCounter);
		IncrementCounter.AddTransition(NEXT, ShowButtons);
	}

	public void PrepareCompass(ISignalParameters parameters) {
		// Both panels go to their hidden x on the right, so every opening slides in from the same
		// place.
		chart.anchoredPosition3D = new Vector3(
			GetHiddenRightPosition(chart),
			chart.transform.position.y,
			chart.transform.position.z
		);
		moralCompass.anchoredPosition3D = new Vector3(
			GetHiddenRightPosition(moralCompass),
			moralCompass.transform.position.y,
			moralCompass.transform.position.z
		);

		// Zeroing the needle makes the spin's final angle depend only on the offset, not on the
		// previous result.
		needle.transform.rotation = Quaternion.Euler(Vector3.zero);

		isUtopian = false;
		isPragmatic = false;
		isCorrupt = false;
		UpdateTexts();
		mainMenuButton.SetActive(false);
		fsm.Start(INIT_FSM);
	}

	private void UpdateTexts() {
		AchievementCenterViewModel achievementCenter = achievementResolver.AchievementCenter;
		AchievementViewModel Uachievement = achievementCenter.GetAchievementByName("MoralClean");
		AchievementViewModel Pachievement = achievementCenter.GetAchievementByName("MoralPragmatic");
		AchievementViewModel Machievement = achievementCenter.GetAchievementByName("MoralCorrupt");
		utopianCount.text = Uachievement.Value.ToString();
		pragmaticCount.text = Pachievement.Value.ToString();
		machiavellianCount.text = Machievement.Value.ToString();
		// The extra one counts the point the counter state adds later in this sequence; with 2, 1
		// and 0 stored, the total shows 4 right away.
		int total = Uachievement.Value + Pachievement.Value + Machievement.Value + 1;
		totalCount.text = total.ToString();
	}

	public override void Update() {
		base.Update();
		fsm.Update();

		if (fsm.GetCurrentState() != null) {
			currentState = fsm.GetCurrentState().GetName();
		}
	}

	/// <summary>
	/// Hidden x is the fixed 683 plus the rect's own width, so a 200-wide panel goes to 883.
	/// </summary>
	private float GetHiddenRightPosition(RectTransform rect) {
		float availableWidth = 683f;
		float rectWidth = rect.rect.width;
		return availableWidth + rectWidth;
	}

	private void DeriveCandidateCorruptionMetric() {
		float playerCorruptionMetric = CandidateController.CandidateCorruptionValue(ModelCenter.CandidatesManager.Candidates[0].CorruptionPoints);
		if (playerCorruptionMetric <= 0.33f) {
			isUtopian = true;
			offsetToUse = UTOPIAN_OFFSET;
		} else if (playerCorruptionMetric <= 0.66f) {
			isPragmatic = true;
			offsetToUse = PRAGMATIC_OFFSET;
		} else {
			isCorrupt = true;
			offsetToUse = MACHIAVELLIAN_OFFSET;
		}
	}

	public void OpenMainMenu() {
		Signal signal = GameSignals.REQUEST_SCENE_TRANSITION;
		signal.ClearParameters();
		signal.AddParameter("TransitionAction", new Action(TransitionAction));
		signal.Dispatch();
		// Hiding the button right after dispatching keeps a second click from requesting another
		// transition.
		mainMenuButton.SetActive(false);
	}
	/// <summary>
	/// Passed as the transition callback, so the compass closes and the title screen opens when
	/// that callback runs.
	/// </summary>
	private void TransitionAction() {
		GameSignals.CLOSE_MORAL_COMPASS.Dispatch();
		GameSignals.OPEN_TITLE_SCREEN.Dispatch();
	}

	/// <summary>
	/// Takes a floating "+1" label from the given pool beside the counter and raises the counter
	/// text by one. int.Parse relies on the text holding the integer that UpdateTexts wrote.
	/// </summary>
	private void AddOnePoint(Text textToAdd, PrefabManager prefabPool) {
	Color color = ColorUtils.GREEN;
	GameObject ghostLabel = prefabPool.Request("GhostFundsLabel");
	// The label is parented three levels up from the counter text, then placed at x 309.5 in that
	// parent's space with unit scale.
	ghostLabel.transform.parent = textToAdd.transform.parent.parent.parent;
	ghostLabel.transform.localPosition = new Vector3(309.5f, ghostLabel.transform.localPosition.y, ghostLabel.transform.localPosition.z);
	ghostLabel.transform.localScale = VectorUtils.ONE;
	Text text = ghostLabel.GetComponent<Text>();
	text.gameObject.Activate();
	text.color = color;
	text.text = TextUtils.AsSignedText(1);
	textToAdd.text = (int.Parse(textToAdd.text) + 1) + string.Empty;
	// TimedRecycle and Animator must be on the pooled prefab; the ADD trigger plays the label's
	// animation.
	TimedRecycle timedRecycle = ghostLabel.GetComponent<TimedRecycle>();
	timedRecycle.Begin();
	Animator animator = ghostLabel.GetComponent<Animator>();
	animator.SetTrigger(ADD);
  }
}
