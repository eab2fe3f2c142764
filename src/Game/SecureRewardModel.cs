/*
 * Runs the "Secure" reward model. A district is terminal when the candidate fully owns it with a
 * scandal count no greater than its threshold. ComputeReward returns 1 whenever the district is
 * terminal now, not only when it enters that state. Losing full ownership costs -2, and IsGoal is
 * always false.
 */
using Common.Signal;
using Common.Utils;
using ShadowStar.AStar;

namespace Game {

    internal class SecureRewardModel : GoalIdentifier<QTableTransitionState>, IRewardModel {
        public const string NAME = "Secure";

        public SecureRewardModel() {}

        public string Name {
            get { return NAME; }
        }

        public float ComputeReward(QTableStateData data, CandidateViewModel candidate, DistrictViewModel district) {
            if (IsTerminal(candidate, district)) {
                return 1;
            }
            if (data.FullyOwned && !district.IsFullyOwned(candidate.Identifier)) {
                return -2;
            }
            return 0;
        }

        public bool IsTerminal(CandidateViewModel candidate, DistrictViewModel district) {
            ScandalViewModel scandal = district.FindScandal(candidate.Identifier);
            return district.IsFullyOwned(candidate.Identifier) && !(scandal.DisplayCount > candidate.ScandalThreshold);
        }

        public bool IsGoal(QTableTransitionState state) {
            return false;
        }
    }

}
