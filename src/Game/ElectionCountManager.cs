using System.Collections.Generic;

namespace Game {

    // The election's count: a handler a district of the map, gone through one by one, and the votes each candidate gets over the map.
    public class ElectionCountManager {
        private readonly List<DistrictVotingHandler> handlers = new List<DistrictVotingHandler>();
        private int next;
        private readonly Dictionary<string, int> voterCounts = new Dictionary<string, int>();
        private int totalVoters;

        public void ProcessVoterCount(ModelCenterViewModel modelCenter) {
            CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
            handlers.Clear();
            next = 0;
            int candidate1Votes = 0;
            int candidate2Votes = 0;
            foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts) {
                DistrictVotingHandler handler = new DistrictVotingHandler(district, candidates.Candidate1, candidates.Candidate2);
                handlers.Add(handler);
                candidate1Votes += handler.Candidate1Votes;
                candidate2Votes += handler.Candidate2Votes;
            }
            voterCounts.Clear();
            voterCounts[candidates.Candidate1.Identifier] = candidate1Votes;
            voterCounts[candidates.Candidate2.Identifier] = candidate2Votes;
        }

        public bool HasMore {
            get { return next < handlers.Count; }
        }

        public DistrictVotingHandler GetNextVotingHandler() {
            return handlers[next++];
        }

        public void ComputeTotalVoters() {
            totalVoters = 0;
            foreach (int count in voterCounts.Values) {
                totalVoters += count;
            }
        }

        // The candidate's share of the votes counted, as a fraction; none when no one has any.
        public float ResolvePercentage(CandidateViewModel candidate) {
            return totalVoters > 0 ? voterCounts[candidate.Identifier] / (float)totalVoters : 0;
        }
    }
}
