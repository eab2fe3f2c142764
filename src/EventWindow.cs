/*
 * Drives the popup for random in-game events through GameSignals: it opens an event for a
 * candidate, queues its dialog, records the picked choice and reports completion with EVENT_DONE.
 * Awake subscribes every handler and OnDestroy removes the same set. Setup waits one frame, then
 * builds the state machine and the renderers only if the EventsEnabled game variable is true.
 * After a choice, the Fsm shows the result, waits and then dispatches EVENT_DONE, and Update ticks
 * it every frame.
 */
using System.Collections;
using Common;
using Common.Fsm;
using Common.Fsm.Action;
using Common.Query;
using Common.Signal;
using Game;
using UnityEngine;

public class EventWindow : EventWindowViewBase
{
	private const string SHOW_RESULT = "ShowResult";
	private const string FINISHED = "Finished";
	/// <summary>
	/// Duration given to the Wait state's TimedWaitAction before that state sends FINISHED.
	/// </summary>
	private const float WAIT_DURATION = 4f;
	private const string EVENTS_ENABLED = "EventsEnabled";

	[SerializeField]
	private EventRenderer[] eventRenderers;
	[SerializeField]
	private string tutorialSignal = "Tutorial.Event";

	private bool eventsEnabled;
	private Fsm fsm;
	/// <summary>
	/// Set by PickEventChoice before the Fsm starts, because the ShowResult action reads it.
	/// </summary>
	private string selectedChoiceId;

	public override void Awake()
	{
		base.Awake();
		Assertion.Assert(eventRenderers.Length > 0);
		Assertion.AssertNotEmpty(tutorialSignal);

		GameSignals.OPEN_RANDOM_EVENT.AddListener(OpenRandomEvent);
		GameSignals.PICK_EVENT_CHOICE.AddListener(PickEventChoice);
		GameSignals.GAME_SETUP_FINISHED.AddListener(OnGameSetupFinished);
		GameSignals.OPEN_EVENT_WINDOW.AddListener(OpenEventRenderer);
		GameSignals.MINIMIZE_EVENT_WINDOW.AddListener(Close);
		GameSignals.CANDIDATES_INITIALIZED.AddListener(DoReset);
		GameSignals.LANGUAGE_CHANGED.AddListener(OnLanguageChanged);
		StartCoroutine(Prepare());
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		GameSignals.OPEN_RANDOM_EVENT.RemoveListener(OpenRandomEvent);
		GameSignals.PICK_EVENT_CHOICE.RemoveListener(PickEventChoice);
		GameSignals.GAME_SETUP_FINISHED.RemoveListener(OnGameSetupFinished);
		GameSignals.OPEN_EVENT_WINDOW.RemoveListener(OpenEventRenderer);
		GameSignals.MINIMIZE_EVENT_WINDOW.RemoveListener(Close);
		GameSignals.CANDIDATES_INITIALIZED.RemoveListener(DoReset);
		GameSignals.LANGUAGE_CHANGED.RemoveListener(OnLanguageChanged);
	}

	/// <summary>
	/// The states run ShowResult, then Wait, then Close, each linked by FINISHED. Close has no
	/// outgoing transition and only dispatches EVENT_DONE. No state runs until PickEventChoice
	/// calls Start.
	/// </summary>
	private void PrepareFsm()
	{
		fsm = new Fsm(typeof(EventWindow).Name);
		FsmState showResult = fsm.AddState(SHOW_RESULT);
		FsmState wait = fsm.AddState("Wait");
		FsmState closer = fsm.AddState("Close");

		showResult.AddAction(new FsmDelegateAction(showResult, owner =>
			{
				IQueryRequest getEventData = QuerySystem.Start("GetEventData");
				getEventData.AddParameter("EventId", EventsSystem.CurrentEvent.EventId);
				EventData eventData = QuerySystem.Complete<EventData>(getEventData);
				EventRenderer eventRenderer = FindRenderer(EventsSystem.CurrentEvent.RendererId);

				Assertion.AssertNotEmpty(selectedChoiceId);
				eventRenderer.ShowSelectedChoice(eventData, selectedChoiceId);
				owner.SendEvent(FINISHED);
			}));

		TimedWaitAction waitAction = new TimedWaitAction(wait, "SystemTime", FINISHED);
		waitAction.Init(WAIT_DURATION);
		wait.AddAction(waitAction);

		closer.AddAction(new FsmDelegateAction(closer, owner =>
			{
				GameSignals.EVENT_DONE.Dispatch();
			}));

		showResult.AddTransition(FINISHED, wait);
		wait.AddTransition(FINISHED, closer);
	}

	public override void Update()
	{
		base.Update();

		// fsm stays null when events are disabled, and this guard lets Update skip it.
		if(fsm != null)
			fsm.Update();
	}

	/// <summary>
	/// Yields one frame before reading EventsEnabled. When that variable is false, no Fsm,
	/// initialization or renderer setup happens, and OpenRandomEvent and OnGameSetupFinished return
	/// without acting.
	/// </summary>
	private IEnumerator Prepare()
	{
		yield return null;

		eventsEnabled = GameVariablesQuery.GetBool(EVENTS_ENABLED);
		
		if(eventsEnabled)
		{
			PrepareFsm();
			ExecuteInitialize();
			InitializeEventRenderers();
		}
	}

	private void DoReset(ISignalParameters parameters)
	{
		ExecuteReset();
	}

	private void InitializeEventRenderers()
	{
		for(int i = 0; i < eventRenderers.Length; i++)
		{
			eventRenderers[i].Init(EventsSystem);
		}
	}

	private void OpenRandomEvent(ISignalParameters parameters)
	{
		if(!eventsEnabled)
			return;
		CandidateViewModel candidateViewModel = (CandidateViewModel) parameters.GetParameter("CandidateViewModel");
		ExecuteOpenRandomEvent(candidateViewModel);
	}

	public override void OpenRandomEventExecuted()
	{
		RefreshDisplaysForNewEvent();
	}
	
	public override void OpenEventExecuted()
	{
		RefreshDisplaysForNewEvent();
	}
	
	private void RefreshDisplaysForNewEvent()
	{
		// Candidates controlled by the AI get no dialog or button; their event is reported done at
		// once.
		if (EventsSystem.CurrentCandidate.IsAiControlled())
		{
			GameSignals.EVENT_DONE.Dispatch();
			return;
		}
		
		if (EventsSystem.CurrentEvent == null)
			return;
		
		IQueryRequest getEventData = QuerySystem.Start("GetEventData");
		getEventData.AddParameter("EventId", EventsSystem.CurrentEvent.EventId);
		EventData eventData = QuerySystem.Complete<EventData>(getEventData);
		// The event's TargetDistrict variable is sent as DistrictId with SHOW_EVENT_BUTTON below.
		NamedString districtName = eventData.Variables.Get("TargetDistrict", NamedValueType.STRING) as NamedString;
		
		var eventRenderer = FindRenderer(EventsSystem.CurrentEvent.RendererId);
		eventRenderer.Render();

		var showButton = GameSignals.SHOW_EVENT_BUTTON;
		showButton.ClearParameters();
		showButton.AddParameter("DistrictId", districtName.Value);
		showButton.Dispatch();
	}

	private void OpenEventRenderer(ISignalParameters parameters)
	{
		// Choice conditions are processed before the renderer updates its displays and is queued
		// as a dialog.
		ExecuteProcessChoiceConditions();
		GameSignals.CLOSE_HOVER_TEXT.Dispatch();
		GameSignals.CLOSE_LONG_HOVER_TEXT.Dispatch();
		EventRenderer eventRenderer = FindRenderer(EventsSystem.CurrentEvent.RendererId);
		eventRenderer.UpdateDisplays();
		Show(eventRenderer);
		// Dispatches the configured tutorial signal, Tutorial.Event by default, with no parameters
		// each time the window opens.
		var signal = GameSignals.GetSignal(tutorialSignal);
		signal.ClearParameters();
		signal.Dispatch();
	}

	/// <summary>
	/// The renderer is not opened here. It is handed to the dialog queue through ENQUEUE_DIALOG.
	/// </summary>
	private static void Show(EventRenderer renderer)
	{
		var showDialog = GameSignals.ENQUEUE_DIALOG;
		showDialog.ClearParameters();
		showDialog.AddParameter("Dialog", renderer);
		showDialog.Dispatch();
	}

	/// <summary>
	/// Returns the first serialized renderer; the id argument is not consulted.
	/// </summary>
	private EventRenderer FindRenderer(string rendererId)
	{
		return eventRenderers[0];
	}

	private void PickEventChoice(ISignalParameters parameters)
	{
		// The id is stored before the choice is executed and the Fsm is started, so the ShowResult
		// action can read it when that state is entered.
		selectedChoiceId = (string) parameters.GetParameter("ChoiceId");
		ExecuteExecuteChoice(selectedChoiceId);
		fsm.Start(SHOW_RESULT);
	}

	private void OnGameSetupFinished(ISignalParameters parameters)
	{
		if(eventsEnabled)
		{
			ExecuteValidate();
		}
	}

	/// <summary>
	/// Hides the renderer, removes it from the dialog queue by its DialogId, and then closes both
	/// hover texts.
	/// </summary>
	private void Close()
	{
		var eventRenderer = FindRenderer(EventsSystem.CurrentEvent.RendererId);
		eventRenderer.Hide();
		var hideWindow = GameSignals.DEQUEUE_DIALOG;
		hideWindow.ClearParameters();
		hideWindow.AddParameter("DialogId", eventRenderer.DialogId);
		hideWindow.Dispatch();
		
		GameSignals.CLOSE_HOVER_TEXT.Dispatch();
		GameSignals.CLOSE_LONG_HOVER_TEXT.Dispatch();
	}

	/// <summary>
	/// Form of Close with signal parameters, used as the MINIMIZE_EVENT_WINDOW listener.
	/// </summary>
	private void Close(ISignalParameters parameters)
	{
		Close();
	}

	public override void ProcessChoiceConditionsExecuted()
	{
		eventRenderers[0].UpdateChoices();
	}

	public override void ExecuteChoiceExecuted()
	{
		GameSignals.HIDE_EVENT_BUTTON.Dispatch();
	}

	private void OnLanguageChanged(ISignalParameters parameters)
	{
		// Re-renders the open event so its text follows the new language. Nothing happens when no
		// event is current.
		if (EventsSystem.CurrentEvent == null)
			return;
		var eventRenderer = FindRenderer(EventsSystem.CurrentEvent.RendererId);
		eventRenderer.Render();
	}
}
