/*
 * Counts a candidate's tracked game events per event id, one entry for each id, in the order each
 * id first appears. A candidate with no events gives an empty array.
 */
using System.Collections.Generic;
using System.Linq;

namespace Game
{
	// How many times a candidate took each action, from the game's tracked events.
	public class TrackedActionsCollector
	{
		public ActionCountEntry[] Collect(GameTrackerViewModel gameTracker, string candidateId)
		{
			return gameTracker.GameEvents.Where(gameEvent => gameEvent.CandidateId == candidateId).GroupBy(gameEvent => gameEvent.Id)
				.Select(group => new ActionCountEntry(group.Key, group.Count())).ToArray();
		}
	}

	/// <summary>
	/// One action's id and the number of times it was taken.
	/// </summary>
	public class ActionCountEntry
	{
		public ActionCountEntry(string action, int count)
		{
			Action = action;
			Count = count;
		}

		public string Action { get; private set; }

		public int Count { get; private set; }
	}
}
