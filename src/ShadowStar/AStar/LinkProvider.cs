using System.Collections.Generic;

namespace ShadowStar.AStar {

    // A node's neighbours and the link to each.
    public interface LinkProvider<T> {
        IEnumerable<T> GetNeighbors(T node);

        Link GetLink(T from, T to);
    }
}
