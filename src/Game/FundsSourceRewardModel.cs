/*
 * Scores a change in a district by comparing the candidate's stored funds-source flag with the
 * district's current state: becoming a source gives 1, losing it gives -2, and no change gives 0.
 * Being a source counts as terminal, and IsGoal marks no state as a goal.
 */
using ShadowStar.AStar;

namespace Game {

    // Rewarded when the candidate can raise funds in the district, punished when that is lost.
    internal class FundsSourceRewardModel : GoalIdentifier<QTableTransitionState>, IRewardModel {
        public const string NAME = "FundsSource";

        public string Name {
            get { return NAME; }
        }

        public float ComputeReward(QTableStateData data, CandidateViewModel candidate, DistrictViewModel district) {
            // The flag in data is the earlier state and the district is checked now. For example,
            // false then a source gives 1; true then not a source gives -2.
            if (!data.FundsSource && district.IsFundsSource(candidate.Identifier)) {
                return 1;
            }
            if (data.FundsSource && !district.IsFundsSource(candidate.Identifier)) {
                return -2;
            }
            return 0;
        }

        public bool IsTerminal(CandidateViewModel candidate, DistrictViewModel district) {
            return district.IsFundsSource(candidate.Identifier);
        }

        /// <summary>
        /// Always false, so a search using this identifier never stops on a goal.
        /// </summary>
        public bool IsGoal(QTableTransitionState state) {
            return false;
        }
    }
}
