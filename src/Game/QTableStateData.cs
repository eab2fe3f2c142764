/*
 * Snapshots a candidate's and its opponent's standing in a district before an action, so a reward
 * can later be judged against the district's state after it. It also builds the coarse text id
 * that keys Q-table states.
 */
namespace Game {

    // A district as an AI candidate saw it before one of its actions there.
    public class QTableStateData {
        public string Action;
        public int Budget;
        public int LogisticsUsed;
        public CandidateViewModel Candidate;
        public DistrictViewModel District;
        public ScandalViewModel TargetScandal;
        public bool Bailiwick;
        public bool OpponentBailiwick;
        public int Reputation;
        public int OpponentReputation;
        public bool FullyOwned;
        public bool FundsSource;
        public int ScandalCount;

        /// <summary>
        /// Scalar fields hold the values at call time. Candidate and District remain live
        /// references, so reading them later shows the changed district. TargetScandal is left null
        /// here.
        /// </summary>
        public static QTableStateData Record(string action, int budget, int logistics, CandidateViewModel candidate, DistrictViewModel district) {
            QTableStateData data = new QTableStateData();
            data.Action = action;
            data.Budget = budget;
            data.LogisticsUsed = logistics;
            data.Candidate = candidate;
            data.District = district;
            data.Bailiwick = district.IsBailiwick(candidate.Identifier);
            data.OpponentBailiwick = district.IsBailiwick(candidate.Opponent.Identifier);
            data.Reputation = district.FindReputation(candidate.Identifier).Value;
            data.OpponentReputation = district.FindReputation(candidate.Opponent.Identifier).Value;
            data.FullyOwned = district.IsFullyOwned(candidate.Identifier);
            data.FundsSource = district.IsFundsSource(candidate.Identifier);
            data.ScandalCount = district.FindScandal(candidate.Identifier).DisplayCount;
            return data;
        }

        /// <summary>
        /// Copies field by field. Candidate, District and TargetScandal end up as shared
        /// references.
        /// </summary>
        public void CopyTo(QTableStateData other) {
            other.Action = Action;
            other.Budget = Budget;
            other.LogisticsUsed = LogisticsUsed;
            other.Candidate = Candidate;
            other.District = District;
            other.TargetScandal = TargetScandal;
            other.Bailiwick = Bailiwick;
            other.OpponentBailiwick = OpponentBailiwick;
            other.Reputation = Reputation;
            other.OpponentReputation = OpponentReputation;
            other.FullyOwned = FullyOwned;
            other.FundsSource = FundsSource;
            other.ScandalCount = ScandalCount;
        }

        // The state's text id: each candidate's share of the voters, the influence patron's leaning and the revealed scandals, each as a level 0..3.
        public static string ResolveTextId(CandidateViewModel candidate, DistrictViewModel district) {
            // The floor of 1 keeps an empty district from dividing by zero.
            int population = System.Math.Max(1, district.Population);
            // Reputation becomes a whole percent by integer division before leveling. For a
            // population of 120, a reputation of 30 gives 3000/120 = 25, which is level 1, while
            // 29 gives 24, which is level 0. The patron relationship is leveled as it stands, and
            // the scandal count is capped at 3 instead.
            return string.Format("Reputation({0})OpponentReputation({1})InfluencePatron({2})Scandal({3})",
                Level(district.FindReputation(candidate.Identifier).Value * 100 / population),
                Level(district.FindReputation(candidate.Opponent.Identifier).Value * 100 / population),
                Level(district.FindPatronByType(PatronType.Influence).FindRelationship(candidate.Identifier).Value),
                System.Math.Min(3, district.FindScandal(candidate.Identifier).DisplayCount));
        }

        // Of a hundred: below 25, below 50 (a bailiwick from there), below 90, then 90 and more.
        private static int Level(int percent) {
            // For example, 89 gives level 2, 90 gives level 3, and a negative value gives level 0.
            return percent < 25 ? 0 : percent < 50 ? 1 : percent < 90 ? 2 : 3;
        }
    }
}
