/*
 * Keeps named states and the one now current. Start or an event with a transition exits every
 * action of the old state, then enters the new state's actions in order; Update polls the current
 * state's actions. Before Start, Update and SendEvent do nothing.
 */
using System.Collections.Generic;

namespace Common.Fsm
{
	// An event moves it at once along the current state's transition; one with none is ignored.
	public class Fsm
	{
		private readonly string name;
		private readonly Dictionary<string, FsmState> states = new Dictionary<string, FsmState>();
		private FsmState currentState;

		// Counts state changes, so an action that changes state stops the rest of its state's actions.
		private int changes;

		public Fsm(string name)
		{
			this.name = name;
		}

		public FsmState AddState(string stateName)
		{
			// State names must be unique within one machine.
			Assertion.Assert(!states.ContainsKey(stateName), name + " already has state " + stateName);
			FsmState state = new FsmState(stateName, this);
			states[stateName] = state;
			return state;
		}

		public void Start(string stateName)
		{
			Assertion.Assert(states.ContainsKey(stateName), name + " has no state " + stateName);
			ChangeToState(states[stateName]);
		}

		public void Update()
		{
			if(currentState == null) {
				return;
			}
			int change = changes;
			foreach(FsmAction action in currentState.Actions) {
				action.OnUpdate();
				if(change != changes) {
					return;
				}
			}
		}

		public void SendEvent(string eventId)
		{
			if(currentState == null) {
				return;
			}
			FsmState destination = currentState.GetTransition(eventId);
			if(destination != null) {
				ChangeToState(destination);
			}
		}

		public FsmState GetCurrentState()
		{
			return currentState;
		}

		private void ChangeToState(FsmState state)
		{
			// Start has no earlier state, so no OnExit runs then.
			if(currentState != null) {
				foreach(FsmAction action in currentState.Actions) {
					action.OnExit();
				}
			}

			currentState = state;
			// The count rises before any OnEnter; if an action sends an event, the nested change
			// makes it 4 while this loop holds 3, so the rest of this state's entries are skipped.
			int change = ++changes;
			foreach(FsmAction action in state.Actions) {
				action.OnEnter();
				if(change != changes) {
					return;
				}
			}
		}
	}
}
