namespace ShadowStar.AStar {

    // The estimated cost from a node to the goal.
    public interface HeuristicCostCalculator<T> {
        float ComputeCost(T start, T goal);
    }
}
