using System;

namespace Game
{
	// Runs an opponent's action: what the district was like before is kept, the action runs (one it cannot afford, or one with no budget that needs one, only spends the staff member's action), the Q-table learns from the change, its result shows, and the opponent's turn goes on.
	public static class AiActionRunner
	{
		// Raising funds and people power take no money; every other action's panel refuses a budget of 0.
		private static readonly string[] NO_BUDGET_ACTIONS = { "RaiseFunds", "PeoplePower" };

		public static void Run(string action, StaffViewModel staff, DistrictViewModel district, int budget, int logistics, Action doAction, Action showResult)
		{
			CandidateViewModel candidate = staff.ParentCandidate;
			QTableStateData before = QTableStateData.Record(action, budget, logistics, candidate, district);
			string beforeText = QTableStateData.ResolveTextId(candidate, district);
			if (candidate.CanAfford(budget) && (budget > 0 || Array.IndexOf(NO_BUDGET_ACTIONS, action) >= 0))
			{
				doAction();
				Record(action, staff, district);
				showResult();
			}
			else
			{
				Common.Signal.Signal signal = GameSignals.CONSUME_ACTION;
				signal.ClearParameters();
				signal.AddParameter("StaffViewModel", staff);
				signal.Dispatch();
			}
			QTableTraining.Learn(before, beforeText);
			GameSignals.ACTION_EXECUTION_COMPLETED.Dispatch();
		}

		// What the opponent's staff member did, told to the player at the start of the player's turn.
		public static void Record(string action, StaffViewModel staff, DistrictViewModel district)
		{
			ActionEntryViewModel entry = (ActionEntryViewModel)GameManager.Container.Resolve<ActionEntryController>().Create();
			entry.StaffId = staff.Identifier;
			entry.ActionName = action;
			entry.DistrictId = district.Identifier;
			NotificationCenterController notifications = GameManager.Container.Resolve<NotificationCenterController>();
			notifications.AddOpponentAction(notifications.NotificationCenter, entry);
		}
	}
}
