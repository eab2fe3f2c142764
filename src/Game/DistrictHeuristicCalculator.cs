/*
 * A single shared A* heuristic for district islands, reached through GetInstance because the
 * constructor is private.
 */
using ShadowStar.AStar;
using UnityEngine;

namespace Game
{
	public class DistrictHeuristicCalculator : HeuristicCostCalculator<DistrictIslandView>
	{
		private static readonly HeuristicCostCalculator<DistrictIslandView> ONLY_INSTANCE = new DistrictHeuristicCalculator();
		
		private DistrictHeuristicCalculator()
		{
		}
		
		public float ComputeCost(DistrictIslandView start, DistrictIslandView goal)
		{
            // Returns the squared world distance; islands 3 units apart on x and 4 on y give 25.
            return (goal.CachedTransform.position - start.CachedTransform.position).sqrMagnitude;
        }
		
		public static HeuristicCostCalculator<DistrictIslandView> GetInstance()
		{
			return ONLY_INSTANCE;
		}
	}
}
