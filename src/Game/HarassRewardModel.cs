/*
 * Scores moves for the "Harass" reward model, which rewards hurting the opponent in one district.
 * ComputeReward compares the recorded state in QTableStateData with the district's current values
 * and returns the first match in a fixed order. IsTerminal ends an episode once the district is
 * not the opponent's bailiwick. IsGoal matches state ids containing "OpponentReputation(1)".
 */
using Common.Signal;
using Common.Utils;
using ShadowStar.AStar;

namespace Game {

    internal class HarassRewardModel : GoalIdentifier<QTableTransitionState>, IRewardModel {
        public const string NAME = "Harass";

        /// <summary>
        /// Minimum expected opponent funds from the district for a Blockade to earn 2.
        /// </summary>
        private const int EXPECTED_FUNDS_THRESHOLD = 1000;

        /// <summary>
        /// Divisor that turns lost opponent reputation into a fractional reward.
        /// </summary>
        private const int REPUTATION_DAMAGE_CEILING = 20000;

        public HarassRewardModel() {}

        public string Name {
            get { return NAME; }
        }

        /// <summary>
        /// Order matters: taking the opponent's bailiwick away (1) outranks a reputation drop,
        /// which in turn outranks every action-specific reward of 2.
        /// </summary>
        public float ComputeReward(QTableStateData data, CandidateViewModel candidate, DistrictViewModel district) {
            // Rewards incentivizing blemish.
            if (data.OpponentBailiwick && !district.IsBailiwick(candidate.Opponent.Identifier)) {
                return 1;
            }

            ReputationViewModel opponentReputation = district.FindReputation(candidate.Opponent.Identifier);
            // Any drop pays in proportion: losing 5000 gives 5000 / 20000 = 0.25, and losses above
            // 20000 exceed 1. A Blockade that also lowered reputation gets this fraction, not 2.
            if (opponentReputation.Value < data.OpponentReputation) {
                int reputationLost = data.OpponentReputation - opponentReputation.Value;
                return reputationLost / (float) REPUTATION_DAMAGE_CEILING;
            }

            if (data.Action.Equals("Blockade")) {
                int expectedFunds = RaiseFundsController.ComputeExpectedFunds(district, candidate.Opponent);
                if (expectedFunds >= EXPECTED_FUNDS_THRESHOLD) {
                    return 2;
                }
            }

            // The candidate's own scandal is looked up once and shared by the Fabricate, Threaten
            // and Expel checks below.
            ScandalViewModel myScandal = district.FindScandal(candidate.Identifier);
            if (data.Action.Equals("Fabricate")) {
                ScandalViewModel opponentScandal = district.FindScandal(candidate.Opponent.Identifier);
                if (opponentScandal.DisplayCount > myScandal.DisplayCount) {
                    return 2;
                }
            }

            if (data.Action.Equals("Threaten") && myScandal.DisplayCount < 5) {
                return 2;
            }

            if (data.Action.Equals("Expel")) {
                if (myScandal.DisplayCount < 3 && district.IsBlockadedBy(candidate.Identifier)) {
                    return 2;
                }
            }

            return 0;
        }

        public bool IsTerminal(CandidateViewModel candidate, DistrictViewModel district) {
            return !district.IsBailiwick(candidate.Opponent.Identifier);
        }

        public bool IsGoal(QTableTransitionState position) {
            return position.TextId.Contains("OpponentReputation(1)");
        }
    }

}
