/*
 * Runs the "SecureBailiwick" reward model. A district counts as secured when it is the candidate's
 * bailiwick and its scandal count does not exceed the candidate's threshold. ComputeReward pays 1
 * on moving from unsecured to secured and -2 when a bailiwick is lost. IsGoal is always false.
 */
using Common.Signal;
using Common.Utils;
using ShadowStar.AStar;

namespace Game {

    internal class SecureBailiwickRewardModel : GoalIdentifier<QTableTransitionState>, IRewardModel {
        public const string NAME = "SecureBailiwick";

        public SecureBailiwickRewardModel() {}

        public string Name {
            get { return NAME; }
        }

        public float ComputeReward(QTableStateData data, CandidateViewModel candidate, DistrictViewModel district) {
            // The stored state and the live district are judged by the same rule, so staying
            // secured earns 0, not 1.
            if (!IsPreviousTerminal(data, candidate) && IsTerminal(candidate, district)) {
                return 1;
            }

            if (data.Bailiwick && !district.IsBailiwick(candidate.Identifier)) {
                return -2;
            }

            return 0;
        }

        private bool IsPreviousTerminal(QTableStateData data, CandidateViewModel candidate) {
            if (!data.Bailiwick) {
                return false;
            }
            // The stored ScandalCount uses the same threshold as the live DisplayCount, so at
            // threshold 3 a count of 3 is still secured and 4 is not.
            if (data.ScandalCount > candidate.ScandalThreshold) {
                return false;
            }
            return true;
        }

        public bool IsTerminal(CandidateViewModel candidate, DistrictViewModel district) {
            ScandalViewModel scandal = district.FindScandal(candidate.Identifier);
            return district.IsBailiwick(candidate.Identifier) && !(scandal.DisplayCount > candidate.ScandalThreshold);
        }

        public bool IsGoal(QTableTransitionState position) {
            return false;
        }
    }

}
