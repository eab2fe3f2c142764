namespace ShadowStar.AStar {

    // The way from one node to a neighbour: what it costs and whether it is open.
    public interface Link {
        float GetDistance();

        bool IsReachable();
    }
}
