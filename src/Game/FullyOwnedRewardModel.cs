/*
 * Scores a change in a district by comparing the candidate's stored full-ownership flag with the
 * district's current state: gaining ownership gives 1, losing it gives -2, and no change gives 0.
 * Holding all voters counts as terminal, and IsGoal marks no state as a goal.
 */
using ShadowStar.AStar;

namespace Game {

    // Rewarded when the candidate holds all of the district's voters, punished when that is lost.
    internal class FullyOwnedRewardModel : GoalIdentifier<QTableTransitionState>, IRewardModel {
        public const string NAME = "FullyOwned";

        public string Name {
            get { return NAME; }
        }

        public float ComputeReward(QTableStateData data, CandidateViewModel candidate, DistrictViewModel district) {
            // The flag in data is the earlier state and the district is checked now. For example,
            // false then owned gives 1; true then not owned gives -2.
            if (!data.FullyOwned && district.IsFullyOwned(candidate.Identifier)) {
                return 1;
            }
            if (data.FullyOwned && !district.IsFullyOwned(candidate.Identifier)) {
                return -2;
            }
            return 0;
        }

        public bool IsTerminal(CandidateViewModel candidate, DistrictViewModel district) {
            return district.IsFullyOwned(candidate.Identifier);
        }

        /// <summary>
        /// Always false, so a search using this identifier never stops on a goal.
        /// </summary>
        public bool IsGoal(QTableTransitionState state) {
            return false;
        }
    }
}
