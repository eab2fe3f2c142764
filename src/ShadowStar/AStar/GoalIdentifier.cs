/*
 * Decides whether a position counts as the goal.
 */
namespace ShadowStar.AStar {

    public interface GoalIdentifier<T> {
        bool IsGoal(T position);
    }
}
