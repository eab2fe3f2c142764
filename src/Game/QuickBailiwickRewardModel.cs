/*
 * Runs the "QuickBailiwick" reward model. Gaining a bailiwick pays 1 only when the influence
 * patron's relationship with the candidate is at least 80; losing one costs -2; everything else is
 * 0. IsTerminal is always false.
 */
using Common.Signal;
using Common.Utils;
using ShadowStar.AStar;

namespace Game {

    internal class QuickBailiwickRewardModel : GoalIdentifier<QTableTransitionState>, IRewardModel {
        public const string NAME = "QuickBailiwick";

        public QuickBailiwickRewardModel() {}

        public string Name {
            get { return NAME; }
        }

        public float ComputeReward(QTableStateData data, CandidateViewModel candidate, DistrictViewModel district) {
            bool isBailiwick = district.IsBailiwick(candidate.Identifier);
            if (!data.Bailiwick && isBailiwick) {
                PatronViewModel influencePatron = district.FindPatronByType(PatronType.Influence);
                RelationshipViewModel relationship = influencePatron.FindRelationship(candidate.Identifier);
                // A new bailiwick with relationship 79 earns 0, since no other branch rewards it.
                if (relationship.Value >= 80) {
                    return 1;
                }
            }
            if (data.Bailiwick && !isBailiwick) {
                return -2;
            }
            return 0;
        }

        public bool IsGoal(QTableTransitionState state) {
            // "OpponentReputation(2)" also contains "Reputation(2)", so it is excluded explicitly,
            // and the influence patron must be at level 2.
            return state.TextId.Contains("Reputation(2)") && !state.TextId.Contains("OpponentReputation(2)") &&
                   state.TextId.Contains("InfluencePatron(2)");
        }

        public bool IsTerminal(CandidateViewModel candidate, DistrictViewModel district) {
            return false;
        }
    }

}
