/*
 * Lights up five factor icons for a candidate in a district. Each icon takes enabledColor when the
 * candidate beats the opponent on that factor and disabledColor otherwise. The factors are
 * district reputation, average patron relationship, platform points from the district's concerns,
 * fewer displayed scandals and a higher action count. Every comparison is strict, so a tie shows
 * as disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using Common.Query;

namespace Game
{
    public class UndecidedFactorsDisplay : MonoBehaviour
    {
        [SerializeField] private GameObject rootView;
        [SerializeField] private Image reputationImage;
        [SerializeField] private Image patronImage;
        [SerializeField] private Image rallyImage;
        [SerializeField] private Image scandalImage;
        [SerializeField] private Image mostActsImage;

        [SerializeField] private Color enabledColor;
        [SerializeField] private Color disabledColor;

        public void Awake()
        {
            Assertion.AssertNotNull(this.rootView);
            Assertion.AssertNotNull(this.reputationImage);
            Assertion.AssertNotNull(this.patronImage);
            Assertion.AssertNotNull(this.rallyImage);
            Assertion.AssertNotNull(this.scandalImage);
            Assertion.AssertNotNull(this.mostActsImage);
        }

        /// <summary>
        /// Uses the candidates manager's current candidate as the perspective.
        /// </summary>
        public void UpdateDisplay(DistrictViewModel district)
        {
            UpdateDisplay(district, district.ParentDistrictsManager.ParentModelCenter.CandidatesManager.CurrentCandidate);
        }

        public void UpdateDisplay(DistrictViewModel district, CandidateViewModel candidate)
        {
            ReputationViewModel reputation = district.FindReputation(candidate.Identifier);
            
            this.reputationImage.color = (reputation.Value > reputation.Opponent.Value ? 
                this.enabledColor : this.disabledColor);

            this.patronImage.color = (district.GetAveragePatronRelationship(candidate.Identifier) > district.GetAveragePatronRelationship(candidate.Opponent.Identifier) ?
                this.enabledColor : this.disabledColor);

            this.rallyImage.color = (GetPlatformPoints(district, candidate) > GetPlatformPoints(district, candidate.Opponent) ?
                this.enabledColor : this.disabledColor);

            // Unlike the other factors, this one goes to the candidate with the lower count.
            this.scandalImage.color = (district.FindScandal(candidate.Identifier).DisplayCount < district.FindScandal(candidate.Opponent.Identifier).DisplayCount ?
                this.enabledColor : this.disabledColor);

            this.mostActsImage.color = (district.FindActionCount(candidate.Identifier).Value > district.FindActionCount(candidate.Opponent.Identifier).Value ?
                this.enabledColor : this.disabledColor);
        }

        /// <summary>
        /// Sums all of the candidate's issue values, without regard to any district.
        /// </summary>
        private int GetPlatformPoints(CandidateViewModel candidate)
        {
            int score = 0;

            for (int i = 0; i < candidate.Issues.Count; i++)
            {
                IssueViewModel issue = candidate.Issues[i];
                score += issue.Value;
            }

            return score;
        }

        /// <summary>
        /// Only the first two issues count, so the candidate must have at least two.
        /// </summary>
        private int GetPlatformPoints(DistrictViewModel district, CandidateViewModel candidate)
        {
            int issue1Score = GetIssueScore(district, candidate.Issues[0]);
            int issue2Score = GetIssueScore(district, candidate.Issues[1]);

            return issue1Score + issue2Score;
        }

        /// <summary>
        /// Example: an issue of value 3 against a concern at level 2 scores 6. An issue the
        /// district has no concern for scores 0.
        /// </summary>
        private int GetIssueScore(DistrictViewModel district, IssueViewModel issue)
        {
            if (district.HasConcern(issue.Name))
            {
                ConcernViewModel concern = district.FindConcern(issue.Name);
                return concern.Level * issue.Value;
            }

            return 0;
        }
    }
}
