/*
 * Sets the starting relationship of each patron in a district set with the two candidates. Execute
 * collects the set's districts and reads from the difficulty data the share of patrons that should
 * favor candidate 2, turning it into two quotas. Distribute then visits every district except the
 * candidates' starting districts. For each patron it picks a side by coin flip, switching to the
 * other side once a quota runs out. Each patron's two values sum to 100, and the favored candidate
 * gets 60 to 75.
 */
using UnityEngine;
using Common.Utils;
using Common.Query;
using System;

namespace Game
{
    class RelationshipDistributor
    {
        /// <summary>
        /// Patrons that may still favor candidate 1; patronCount2 counts the same for candidate 2.
        /// UpdateSupportCount uses both up.
        /// </summary>
        private int patronCount1;
        private int patronCount2;

        private SimpleList<DistrictViewModel> districtList = new SimpleList<DistrictViewModel>();

        public void Execute(DistrictsManagerViewModel districtsManager, string districtSetId)
        {
            this.districtList.Clear();

            CandidatesManagerViewModel candidatesManager = districtsManager.ParentModelCenter.CandidatesManager;

            for (int i = 0; i < districtsManager.Districts.Count; i++)
            {
                DistrictViewModel district = districtsManager.Districts[i];
                if (districtSetId.Equals(district.DistrictSet))
                {
                    this.districtList.Add(district);
                }
            }

            Assertion.Assert(this.districtList.Count > 0);

            float opponentRatio = ResolveOpponentPatronSupportRatio(districtsManager);

            int districtPatronCount = 3;
            int excluded = 2;
            // Assumes three patrons per district and two skipped starting districts: 10 districts
            // give (10 × 3) − (2 × 3) = 24 supports.
            int supports = (districtList.Count * districtPatronCount) - (excluded * districtPatronCount);

            // Rounding up leans toward candidate 2: with a ratio of 0.4, 24 × 0.4 = 9.6 gives 10
            // for candidate 2 and 14 for candidate 1.
            this.patronCount2 = (int)Mathf.Ceil(supports * opponentRatio);
            this.patronCount1 = supports - this.patronCount2;
            
            for (int i = 0; i < this.districtList.Count; i++)
            {
                DistrictViewModel district = this.districtList[i];
                Distribute(district, candidatesManager);
            }
        }

        private float ResolveOpponentPatronSupportRatio(DistrictsManagerViewModel districtsManager)
        {   
            string difficulty = districtsManager.ParentModelCenter.Difficulty;
            Assertion.AssertNotNull(difficulty);

            IQueryRequest request = QuerySystem.Start("GetDifficultyType");
            request.AddParameter("Id", difficulty);
            DifficultyData difficultyData = QuerySystem.Complete<DifficultyData>(request);

            return difficultyData.OpponentPatronRatio;
        }

        private void Distribute(DistrictViewModel district, CandidatesManagerViewModel candidatesManager)
        {
            // Starting districts keep their existing relationships; they are the two districts
            // subtracted in Execute.
            if (candidatesManager.Candidate1.StartingDistrict.Equals(district.Identifier) ||
                candidatesManager.Candidate2.StartingDistrict.Equals(district.Identifier))
            {
                return;
            }

            for (int i = 0; i < district.Patrons.Count; i++)
            {
                PatronViewModel patron = district.Patrons[i];
                Distribute(patron, candidatesManager);
            }
        }

        private void Distribute(PatronViewModel patron, CandidatesManagerViewModel candidatesManager)
        {
            bool supportCandidate1 = (UnityEngine.Random.Range(0.0f, 1.0f) > .5f);

            // If both quotas are zero, the choice lands on candidate 1 and the assertion in
            // UpdateSupportCount fails, so the number of patrons visited must not exceed supports.
            if (supportCandidate1 && this.patronCount1 == 0)
            {
                supportCandidate1 = false;
            }

            if (!supportCandidate1 && this.patronCount2 == 0)
            {
                supportCandidate1 = true;
            }      

            int minValue = 0;
            int maxValue = 0;

            if (supportCandidate1)
            {
                // Range de 61-75
                minValue = 61;
                maxValue = 75;
            }
            else
            {
                // Range de 26-40
                minValue = 26;
                maxValue = 40;
            }

            // Garantimos que a soma dos dois valores resulte em 100.
            RelationshipViewModel relationship1 = patron.FindRelationship(candidatesManager.Candidate1.Identifier);
            // Random.Range with ints excludes the upper bound, hence the + 1 to include maxValue.
            relationship1.Value = UnityEngine.Random.Range(minValue, maxValue + 1);

            RelationshipViewModel relationship2 = patron.FindRelationship(candidatesManager.Candidate2.Identifier);
            relationship2.Value = 100 - relationship1.Value;

            Assertion.Assert(relationship1.Value + relationship2.Value == 100);

            UpdateSupportCount(supportCandidate1);
        }

        private void UpdateSupportCount(bool supportCandidate1)
        {
            if (supportCandidate1)
            {
                Assertion.Assert(this.patronCount1 > 0);

                this.patronCount1--;
            }
            else
            {
                Assertion.Assert(this.patronCount2 > 0);

                this.patronCount2--;
            }
        }
    }
}
