/*
 * Connects the districts manager to game signals and to the query system. BEGIN_SETUP loads every
 * district set through queries and announces DISTRICTS_LOADED one frame later.
 * DISTRIBUTE_RELATIONSHIP runs the relationship command for the set named in the signal. Awake
 * registers four query resolvers for island lookups and path steps, and OnDestroy removes the
 * listeners and the resolvers under the same names, so the two lists must change together.
 */
using System.Collections;

using Common.Query;
using Common.Signal;
using Game;

public class DistrictsManagerView : DistrictsManagerViewViewBase
{
    public override void Awake()
    {
        base.Awake();
        GameSignals.BEGIN_SETUP.AddListener(LoadDistricts);
        GameSignals.DISTRIBUTE_RELATIONSHIP.AddListener(DistributeRelationship);
        QuerySystem.RegisterResolver("GetAllDistrictViews", (request, result) => {
            AllDistrictsCollector collector = new AllDistrictsCollector();
            collector.Collect();
            // The array is sized from the collector's Count after Collect, then filled by index.
            DistrictIslandView[] views = new DistrictIslandView[collector.Count];
            for (int i = 0; i < views.Length; ++i)
            {
                views[i] = collector.GetViewAt(i);
            }
            result.Set(views);
        });
        // Found without traversing the islands, so an overlay's traversal may ask for one.
        QuerySystem.RegisterResolver("GetDistrictIslandView", (request, result) => {
            // This resolver reads the id under QueryParameterKeys.DISTRICT_ID, while the next one
            // reads the literal key "DistrictId".
            string districtId = (string)request.GetParameter(QueryParameterKeys.DISTRICT_ID);
            result.Set(DistrictIslandView.Islands.Find(island => island.District.Identifier == districtId));
        });
        QuerySystem.RegisterResolver("GetDistrictVisualElement", (request, result) => {
            string districtId = (string)request.GetParameter("DistrictId");
            result.Set(DistrictIslandView.Islands.Find(island => island.District.Identifier == districtId).GetComponent<DistrictVisualElements>());
        });
        // The next district on the cheapest way to the destination through districts the candidate's opponent does not blockade; none when there is no way.
        QuerySystem.RegisterResolver("ResolveNextDistrictPath", (request, result) => {
            DistrictReachabilityByBlockade reachability = new DistrictReachabilityByBlockade();
            reachability.CandidatePerspective = (string)request.GetParameter("CandidateId");
            // A* over islands: neighbours come from IslandLinks, estimates from the shared
            // DistrictHeuristicCalculator instance, and passability from the blockade check.
            System.Collections.Generic.List<DistrictIslandView> path = new ShadowStar.AStar.AStarSearch<DistrictIslandView>(new IslandLinks(), DistrictHeuristicCalculator.GetInstance(), reachability)
                .Search((DistrictIslandView)request.GetParameter("DistrictViewStart"), (DistrictIslandView)request.GetParameter("DistrictViewDestination"));
            // The element after the first is taken as the next district; a null path gives a null
            // result.
            result.Set(path == null ? null : path[1]);
        });
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.BEGIN_SETUP.RemoveListener(LoadDistricts);
        GameSignals.DISTRIBUTE_RELATIONSHIP.RemoveListener(DistributeRelationship);
        QuerySystem.RemoveResolver("GetAllDistrictViews");
        QuerySystem.RemoveResolver("GetDistrictIslandView");
        QuerySystem.RemoveResolver("GetDistrictVisualElement");
        QuerySystem.RemoveResolver("ResolveNextDistrictPath");
    }

    // Every district of every set, each set's population spread over its districts.
    private void LoadDistricts(ISignalParameters parameters)
    {
        // There is no loop condition: the index rises from 0 until the query returns null. With
        // three sets, indexes 0, 1 and 2 load and index 3 ends the loop.
        for (int index = 0; ; ++index)
        {
            IQueryRequest request = QuerySystem.Start("GetDistrictSetDataAtIndex");
            request.AddParameter("Index", index);
            DistrictSetData districtSet = QuerySystem.Complete<DistrictSetData>(request);
            if (districtSet == null)
            {
                break;
            }

            for (int i = 0; i < districtSet.Count; ++i)
            {
                ExecuteAddDistrict(new DistrictDataLocator(districtSet.Id, districtSet.GetAt(i).Id));
            }
            // Population is spread once per set, after all of that set's districts are added.
            ExecuteDistributePopulation(districtSet.Id);
        }
        // Started only after every set has loaded.
        StartCoroutine(DispatchDistrictsLoaded());
    }

    // One frame later, so the candidates of the same setup exist too when it is heard.
    private IEnumerator DispatchDistrictsLoaded()
    {
        // Yielding null waits one frame before dispatching.
        yield return null;
        GameSignals.DISTRICTS_LOADED.Dispatch();
    }

    private void DistributeRelationship(ISignalParameters parameters)
    {
        // The signal's DistrictSetId parameter must be a string, or the cast throws.
        ExecuteDistributeRelationship((string)parameters.GetParameter("DistrictSetId"));
    }

    // The islands neighbouring an island, and the link to each.
    private class IslandLinks : ShadowStar.AStar.LinkProvider<DistrictIslandView>
    {
        /// <summary>
        /// Lazily yields the island for each neighbour id, in the district's neighbour order.
        /// </summary>
        public System.Collections.Generic.IEnumerable<DistrictIslandView> GetNeighbors(DistrictIslandView island)
        {
            foreach (string neighbor in island.District.Neighbors)
            {
                yield return CoreUtils.GetDistrictIslandView(neighbor);
            }
        }

        public ShadowStar.AStar.Link GetLink(DistrictIslandView from, DistrictIslandView to)
        {
            // A new link object is made for each pair of islands.
            return new DistrictAStarLink(from, to);
        }
    }
}
