namespace ShadowStar.AStar {

    // Whether a node may be stepped on.
    public interface Reachability<T> {
        bool IsReachable(T position);
    }
}
