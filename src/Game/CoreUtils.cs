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

		// Of the district's concerns on the candidate's platform, the one it cares for most; none when it cares for none of them.
		public static ConcernViewModel GetBestConcern(DistrictViewModel district, CandidateViewModel candidate)
		{
			ConcernViewModel best = null;
			foreach (ConcernViewModel concern in district.Concerns)
			{
				if (candidate.FindIssue(concern.Name) != null && (best == null || concern.Value > best.Value))
				{
					best = concern;
				}
			}
			return best;
		}

		public static void DispatchExecutionSignal(Signal signal, string actionName, CandidateViewModel candidate, DistrictViewModel district)
		{
			signal.ClearParameters();
			signal.AddParameter("ActionName", actionName);
			signal.AddParameter("Candidate", candidate);
			signal.AddParameter("District", district);
			signal.Dispatch();
		}
	}
}
