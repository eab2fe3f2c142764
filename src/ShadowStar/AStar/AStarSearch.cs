/*
 * Runs an A* search generic in the node type. costs holds the best known cost from start, cameFrom
 * the predecessor on that route, closed the expanded nodes, and open the frontier. Each round
 * scans the open list for the node with the lowest cost plus heuristic, stops when that node is
 * the goal, and otherwise relaxes each neighbour whose link and node are both reachable. Nodes are
 * keys in dictionaries and sets, so T needs consistent equality and hashing.
 */
using System.Collections.Generic;

namespace ShadowStar.AStar {

    // The cheapest path between two nodes over the open links and reachable nodes, guided by the heuristic.
    public class AStarSearch<T> {
        private readonly LinkProvider<T> links;
        private readonly HeuristicCostCalculator<T> heuristic;
        private readonly Reachability<T> reachability;

        public AStarSearch(LinkProvider<T> links, HeuristicCostCalculator<T> heuristic, Reachability<T> reachability) {
            this.links = links;
            this.heuristic = heuristic;
            this.reachability = reachability;
        }

        // From start to goal, both included; null when the goal cannot be reached.
        public List<T> Search(T start, T goal) {
            Dictionary<T, float> costs = new Dictionary<T, float> { { start, 0 } };
            Dictionary<T, T> cameFrom = new Dictionary<T, T>();
            HashSet<T> closed = new HashSet<T>();
            List<T> open = new List<T> { start };
            while(open.Count > 0) {
                // A linear scan of the open list takes the place of a priority queue; on ties, the
                // strict less-than keeps the earlier node.
                T current = open[0];
                foreach(T node in open) {
                    if(costs[node] + heuristic.ComputeCost(node, goal) < costs[current] + heuristic.ComputeCost(current, goal)) {
                        current = node;
                    }
                }
                // Testing for the goal when it is picked, not when it is first reached, is what
                // makes the path cheapest when the heuristic never overestimates.
                if(EqualityComparer<T>.Default.Equals(current, goal)) {
                    return BuildPath(cameFrom, current);
                }
                open.Remove(current);
                closed.Add(current);
                foreach(T neighbor in links.GetNeighbors(current)) {
                    Link link = links.GetLink(current, neighbor);
                    // A closed neighbour is skipped even if this route to it is cheaper.
                    if(closed.Contains(neighbor) || !link.IsReachable() || !reachability.IsReachable(neighbor)) {
                        continue;
                    }
                    float cost = costs[current] + link.GetDistance();
                    float known;
                    if(!costs.TryGetValue(neighbor, out known) || cost < known) {
                        costs[neighbor] = cost;
                        cameFrom[neighbor] = current;
                        if(!open.Contains(neighbor)) {
                            open.Add(neighbor);
                        }
                    }
                }
            }
            return null;
        }

        private static List<T> BuildPath(Dictionary<T, T> cameFrom, T end) {
            List<T> path = new List<T> { end };
            T node = end;
            // Follows predecessors back to start, which has no entry. For example, cameFrom {B:A,
            // C:B} with end C gives A, B, C.
            while(cameFrom.TryGetValue(node, out node)) {
                path.Insert(0, node);
            }
            return path;
        }
    }
}
