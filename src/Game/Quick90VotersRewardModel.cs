/*
 * Runs the "Quick90Voters" reward model. It pays when the candidate's reputation in a district
 * first reaches 90% of its population, with a bonus from the influence patron's relationship, and
 * penalizes losing that level or full ownership. IsTerminal is always false. IsGoal needs
 * "Reputation(3)" and "InfluencePatron(3)" without "OpponentReputation(3)".
 */
using Common.Signal;
using Common.Utils;
using ShadowStar.AStar;

namespace Game {

    internal class Quick90VotersRewardModel : GoalIdentifier<QTableTransitionState>, IRewardModel {
        public const string NAME = "Quick90Voters";

        public Quick90VotersRewardModel() {}

        public string Name {
            get { return NAME; }
        }

        public float ComputeReward(QTableStateData data, CandidateViewModel candidate, DistrictViewModel district) {
            // The cast truncates: population 1005 gives 904.5, stored as 904.
            int target = (int) (district.Population * 0.90f);
            bool previousQualified = data.Reputation >= target;

            ReputationViewModel reputation = district.FindReputation(candidate.Identifier);
            bool candidateQualified = reputation.Value >= target;

            if (!previousQualified && candidateQualified) {
                PatronViewModel influencePatron = district.FindPatronByType(PatronType.Influence);
                RelationshipViewModel relationship = influencePatron.FindRelationship(candidate.Identifier);
                float strength = relationship.Value / (float) 100;
                // The relationship divided by 100 adds to the base 1, so a relationship of 60
                // gives 1.6.
                return 1 + strength;
            } else if (previousQualified && !candidateQualified) {
                return -2;
            }

            // Reached only when the qualification status did not change in either direction, so a
            // crossing reward or penalty wins over this check.
            if (data.FullyOwned && !district.IsFullyOwned(candidate.Identifier)) {
                return -2;
            }

            return 0;
        }

        public bool IsGoal(QTableTransitionState state) {
            return state.TextId.Contains("Reputation(3)") &&
                   !state.TextId.Contains("OpponentReputation(3)") && state.TextId.Contains("InfluencePatron(3)");
        }

        public bool IsTerminal(CandidateViewModel candidate, DistrictViewModel district) {
            return false;
        }
    }

}
