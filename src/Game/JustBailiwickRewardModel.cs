/*
 * Runs the "JustBailiwick" reward model. It pays 1 when a district becomes the candidate's
 * bailiwick and -2 when it stops being one, judged by the stored Bailiwick flag against the
 * district now. IsTerminal stops once the district is a bailiwick.
 */
using Common.Signal;
using Common.Utils;
using ShadowStar.AStar;

namespace Game {

    internal class JustBailiwickRewardModel : GoalIdentifier<QTableTransitionState>, IRewardModel {
        public const string NAME = "JustBailiwick";

        public JustBailiwickRewardModel() {}

        public string Name {
            get { return NAME; }
        }

        public float ComputeReward(QTableStateData data, CandidateViewModel candidate, DistrictViewModel district) {
            if (!data.Bailiwick && district.IsBailiwick(candidate.Identifier)) {
                return 1;
            }
            if (data.Bailiwick && !district.IsBailiwick(candidate.Identifier)) {
                return -2;
            }
            return 0;
        }

        public bool IsTerminal(CandidateViewModel candidate, DistrictViewModel district) {
            return district.IsBailiwick(candidate.Identifier);
        }

        public bool IsGoal(QTableTransitionState state) {
            // The second test is needed because "OpponentReputation(2)" itself contains
            // "Reputation(2)".
            return state.TextId.Contains("Reputation(2)") && !state.TextId.Contains("OpponentReputation(2)");
        }
    }

}
