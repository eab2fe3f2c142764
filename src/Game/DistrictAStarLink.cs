/*
 * An A* edge between two district islands whose cost falls as the destination's expected
 * fundraising yield for the current candidate rises. IsReachable accepts every link.
 */
using ShadowStar.AStar;

namespace Game
{
	public class DistrictAStarLink : Link
	{
		private DistrictIslandView start;
		private DistrictIslandView destination;

		public DistrictAStarLink(DistrictIslandView start, DistrictIslandView destination)
		{
			this.start = start;
			this.destination = destination;
		}

		public float GetDistance()
		{
			CandidateViewModel candidate = start.District.ParentDistrictsManager.ParentModelCenter.CandidatesManager.CurrentCandidate;
            
			// Without a current candidate, every link costs a flat 1.
			if (candidate == null) {
                return 1.0f;
            }
            
            DistrictViewModel district = destination.District;
            FundsViewModel funds = district.FindFunds (candidate.Identifier);
            ReputationViewModel reputation = district.FindReputation (candidate.Identifier);
            PatronViewModel patron = district.FindPatronByType (PatronType.Funds);
            RelationshipViewModel relationship = patron.FindRelationship (candidate.Identifier);
            
			int expectedFunds = RaiseFundsController.ComputeExpectedFunds(funds, reputation.Value, relationship.Value, 0f);
            
			// Zero is raised to 1 so the division below stays defined; expected funds of 4 give
			// 1.25, while 0 or 1 give 2.0.
			if (expectedFunds == 0) expectedFunds = 1;
            return 1.0f + (1.0f / expectedFunds);
		}

		public bool IsReachable()
		{
			return true;
		}
	}
}
