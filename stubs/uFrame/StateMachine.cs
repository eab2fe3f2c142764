// Stand-in for the uFrame MVVM runtime: state machines whose current state is an observable property.
using System.Collections.Generic;

namespace Invert.StateMachine
{
	public abstract class StateMachine : P<State>
	{
		private readonly List<State> states = new List<State>();

		protected StateMachine(ViewModel viewModel, string propertyName) : base(viewModel, propertyName)
		{
			Compose(states);
			Value = StartState;
		}

		public abstract State StartState { get; }

		public virtual void Compose(List<State> states)
		{
		}
	}

	public abstract class State
	{
		private readonly Dictionary<StateMachineTrigger, StateTransition> transitions = new Dictionary<StateMachineTrigger, StateTransition>();

		public StateMachine StateMachine { get; set; }

		public virtual string Name
		{
			get { return GetType().Name; }
		}

		public void AddTrigger(StateMachineTrigger trigger, StateTransition transition)
		{
			transitions[trigger] = transition;
		}

		protected void Transition(StateTransition transition)
		{
			StateMachine.Value = transition.To;
		}

		internal StateTransition TransitionFor(StateMachineTrigger trigger)
		{
			StateTransition transition;
			transitions.TryGetValue(trigger, out transition);
			return transition;
		}
	}

	public class StateTransition
	{
		public StateTransition(string name, State from, State to)
		{
			To = to;
		}

		public State To { get; private set; }
	}

	public class StateMachineTrigger
	{
		private readonly StateMachine stateMachine;

		public StateMachineTrigger(StateMachine stateMachine, string name)
		{
			this.stateMachine = stateMachine;
		}

		// Moves the machine along the current state's transition for this trigger; a state without one ignores it.
		public void Invoke()
		{
			StateTransition transition = stateMachine.Value.TransitionFor(this);
			if (transition != null) {
				stateMachine.Value = transition.To;
			}
		}
	}
}
