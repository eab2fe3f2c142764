/*
 * Static helpers that wrap query-system lookups for district and candidate data, pick a concern,
 * measure map distance and send the paired before and after action signals. Two lookups are
 * extension methods on string, so an id turns straight into its view model; GetDistance uses this
 * to walk neighbours.
 */
using Common.Query;
using Common.Signal;

namespace Game
{
	public static class CoreUtils
	{
		public static DistrictData GetDistrictData(string districtSetId, string districtId)
		{
			IQueryRequest request = QuerySystem.Start("GetDistrictSetDataById");
			request.AddParameter("Id", districtSetId);
			// Fetches the whole district set by id, then picks the district from it.
			return QuerySystem.Complete<DistrictSetData>(request).Get(districtId);
		}

		public static DistrictIslandView GetDistrictIslandView(string districtId)
		{
			IQueryRequest request = QuerySystem.Start("GetDistrictIslandView");
			request.AddParameter(QueryParameterKeys.DISTRICT_ID, districtId);
			return QuerySystem.Complete<DistrictIslandView>(request);
		}

		public static DistrictViewModel GetDistrictViewModel(this string districtId)
		{
			return GetDistrictIslandView(districtId).District;
		}

		public static CandidateViewModel GetCandidateViewModel(this string candidateId)
		{
			IQueryRequest request = QuerySystem.Start("GetCandidateViewModel");
			request.AddParameter("CandidateId", candidateId);
			return QuerySystem.Complete<CandidateViewModel>(request);
		}

		// Of the district's concerns on the candidate's platform, the one it cares for most; none when it cares for none of them.
		public static ConcernViewModel GetBestConcern(DistrictViewModel district, CandidateViewModel candidate)
		{
			ConcernViewModel best = null;
			foreach (ConcernViewModel concern in district.Concerns)
			{
				// Strict greater-than keeps the earliest concern on a tie: platform concerns
				// valued 40, 60 and 60 give the first 60. Concerns not on the platform are skipped
				// whatever their value.
				if (candidate.FindIssue(concern.Name) != null && (best == null || concern.Value > best.Value))
				{
					best = concern;
				}
			}
			return best;
		}

		// The fewest steps between two districts from neighbour to neighbour.
		public static int GetDistance(string districtId, string otherDistrictId)
		{
			// Breadth-first search: a district gets its step count when first reached, and that
			// count is the shortest because the queue hands out districts in order of distance.
			// Example: A next to B and B next to C gives 2 from A to C; the same id at both ends
			// gives 0.
			System.Collections.Generic.Dictionary<string, int> steps = new System.Collections.Generic.Dictionary<string, int> { { districtId, 0 } };
			System.Collections.Generic.Queue<string> open = new System.Collections.Generic.Queue<string>();
			open.Enqueue(districtId);
			while (open.Count > 0)
			{
				string current = open.Dequeue();
				if (current == otherDistrictId)
				{
					return steps[current];
				}
				foreach (string neighbor in current.GetDistrictViewModel().Neighbors)
				{
					if (!steps.ContainsKey(neighbor))
					{
						steps[neighbor] = steps[current] + 1;
						open.Enqueue(neighbor);
					}
				}
			}
			// A district that cannot be reached gives int.MaxValue, so adding to this result can
			// overflow.
			return int.MaxValue;
		}

		public static void DispatchExecutionSignal(Signal signal, string actionName, CandidateViewModel candidate, DistrictViewModel district)
		{
			// Clears the shared signal's parameters before setting the three that listeners read.
			signal.ClearParameters();
			signal.AddParameter("ActionName", actionName);
			signal.AddParameter("Candidate", candidate);
			signal.AddParameter("District", district);
			signal.Dispatch();
		}

		// Runs a player's action between the signals that tell of it, as the campaign's panel does.
		public static void RunToldAction(string actionName, StaffViewModel staff, DistrictViewModel district, System.Action run)
		{
			DispatchExecutionSignal(GameSignals.BEFORE_ACTION_EXECUTION, actionName, staff.ParentCandidate, district);
			run();
			DispatchExecutionSignal(GameSignals.AFTER_ACTION_EXECUTION, actionName, staff.ParentCandidate, district);
		}
	}
}
