/*
 * An A* reachability test: unblocked districts are always passable, and blocked ones only for the
 * candidate named in CandidatePerspective.
 */
using Common;
using ShadowStar.AStar;

namespace Game
{
	public class DistrictReachabilityByBlockade : Reachability<DistrictIslandView>
	{
		private string candidatePerspective;
		
		public DistrictReachabilityByBlockade()
		{
		}
		
		public string CandidatePerspective
		{
			get
			{
				return candidatePerspective;
			}
			
			set
			{
				candidatePerspective = value;
			}
		}
		
		public bool IsReachable(DistrictIslandView position)
		{
			if (! position.District.Blocked)
			{
				return true;
			}
			// CandidatePerspective must be set before a blocked district is checked.
			Assertion.AssertNotNull(candidatePerspective);
			return candidatePerspective.Equals(position.District.BlockedBy);
		}
	}
}
