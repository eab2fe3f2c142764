/*
 * A named state holding its actions in the order added and a table from event ids to destination
 * states. SendEvent forwards the event to the owning Fsm.
 */
using System.Collections.Generic;

namespace Common.Fsm
{
	public class FsmState
	{
		private readonly string name;
		private readonly Fsm owner;
		private readonly List<FsmAction> actions = new List<FsmAction>();
		private readonly Dictionary<string, FsmState> transitions = new Dictionary<string, FsmState>();

		internal FsmState(string name, Fsm owner)
		{
			this.name = name;
			this.owner = owner;
		}

		public string GetName()
		{
			return name;
		}

		internal IEnumerable<FsmAction> Actions
		{
			get
			{
				return actions;
			}
		}

		public void AddAction(FsmAction action)
		{
			actions.Add(action);
		}

		public void AddTransition(string eventId, FsmState destination)
		{
			// Adding a transition for an event that is already mapped replaces the earlier
			// destination.
			transitions[eventId] = destination;
		}

		internal FsmState GetTransition(string eventId)
		{
			FsmState destination;
			// An event with no transition yields null instead of throwing.
			transitions.TryGetValue(eventId, out destination);
			return destination;
		}

		public void SendEvent(string eventId)
		{
			owner.SendEvent(eventId);
		}
	}
}
