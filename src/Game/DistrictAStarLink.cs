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
            
			// With no current candidate, every link costs a flat 1.
			if (candidate == null) {
                return 1.0f;
            }
            
            DistrictViewModel district = destination.District;
            FundsViewModel fvm = district.FindFunds (candidate.Identifier);
            ReputationViewModel rvm = district.FindReputation (candidate.Identifier);
            PatronViewModel pvm = district.FindPatronByType (PatronType.Funds);
            RelationshipViewModel rmv = pvm.FindRelationship (candidate.Identifier);
            
			int movementRequirement = RaiseFundsController.ComputeExpectedFunds(fvm, rvm.Value, rmv.Value, 0f);
            
			// The guard prevents division by zero. An expected funds value of 4 gives a cost of
			// 1.25, and larger values move the cost closer to 1.
			if (movementRequirement == 0) movementRequirement = 1;
            return 1.0f + (1.0f / movementRequirement);
		}

		public bool IsReachable()
		{
			// Links never block on their own.
			return true;
		}
	}
}
