namespace Game {

    // The count of the voters each candidate holds over the map.
    public class ElectionCountManager {
        private readonly System.Collections.Generic.Dictionary<string, int> voterCounts = new System.Collections.Generic.Dictionary<string, int>();
        private int totalVoters;

        public void ProcessVoterCount(ModelCenterViewModel modelCenter) {
            voterCounts.Clear();
            foreach (CandidateViewModel candidate in modelCenter.CandidatesManager.Candidates) {
                int count = 0;
                foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts) {
                    count += district.FindReputation(candidate.Identifier).Value;
                }
                voterCounts[candidate.Identifier] = count;
            }
        }

        public void ComputeTotalVoters() {
            totalVoters = 0;
            foreach (int count in voterCounts.Values) {
                totalVoters += count;
            }
        }

        // The candidate's share of the voters counted, as a fraction; none when no one holds any.
        public float ResolvePercentage(CandidateViewModel candidate) {
            return totalVoters > 0 ? voterCounts[candidate.Identifier] / (float)totalVoters : 0;
        }
    }
}
