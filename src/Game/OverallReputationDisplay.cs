/*
 * Adds up both candidates' reputation and the population over every district view returned by the
 * GetAllDistrictViews query. It passes those totals to a three-bar display, either directly or
 * through that display's rate-based update. The population total is also stored for TotalVoters,
 * so that property reflects the most recent update.
 */
using UnityEngine;

using Common.Query;

using Game;

namespace Game
{
	class OverallReputationDisplay : MonoBehaviour
	{
		[SerializeField]
		private ThreeBarReputationDisplay threeBarDisplay;

		private int totalVoters;

		void Awake()
		{
			Assertion.AssertNotNull(threeBarDisplay);
		}

		public void UpdateDisplay()
		{
			var districtIslandViews = QuerySystem.Query<DistrictIslandView[]>("GetAllDistrictViews");
			int candidate1Voters = 0;
			int candidate2Voters = 0;
			// The total is reset before summing so that repeated updates don't accumulate across
			// calls.
			totalVoters = 0;
			for (int i = 0; i < districtIslandViews.Length; i++)
			{
				DistrictViewModel district = districtIslandViews[i].District;
				
				// Entry 0 is read as candidate 1 and entry 1 as candidate 2, so every district's
				// collection must hold at least two entries.
				candidate1Voters += district.ReputationCollection[0].Value;
				
				candidate2Voters += district.ReputationCollection[1].Value;

				totalVoters += district.Population;
			}
			threeBarDisplay.UpdateDisplay(candidate1Voters, candidate2Voters, totalVoters);
		}
		
		public void UpdateDisplayByRate()
		{
			var districtIslandViews = QuerySystem.Query<DistrictIslandView[]>("GetAllDistrictViews");
			int candidate1Voters = 0;
			int candidate2Voters = 0;
			totalVoters = 0;
			for (int i = 0; i < districtIslandViews.Length; i++)
			{
				DistrictViewModel district = districtIslandViews[i].District;
				
				candidate1Voters += district.ReputationCollection[0].Value;
				
				candidate2Voters += district.ReputationCollection[1].Value;

				totalVoters += district.Population;
			}
			threeBarDisplay.UpdateDisplayByRate(candidate1Voters, candidate2Voters, totalVoters);
		}

		public int TotalVoters
		{
			get { return totalVoters; }
		}
	}
}
