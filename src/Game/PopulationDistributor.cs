/*
 * Spreads a district set's population over its districts in units of 100. Execute gathers the
 * set's districts and gives each a roulette share in proportion to its population weight. It then
 * queries the set's total population and adds 100 to a weighted random district once per unit.
 * Both collections are cleared at the start, so one instance can be run more than once.
 */
using UnityEngine;
using System;
using Common.Utils;
using Common.Query;

namespace Game
{
    class PopulationDistributor
    {
        private const int UNIT_DISTRIBUTION = 100;

        private Roulette<DistrictViewModel> roulette = new Roulette<DistrictViewModel>();
        private SimpleList<DistrictViewModel> districtList = new SimpleList<DistrictViewModel>();

        public void Execute(DistrictsManagerViewModel districtsManager, string districtSetId)
        {
            this.roulette.Clear();
            this.districtList.Clear();

            for (int i = 0; i < districtsManager.Districts.Count; i++)
            {
                if (districtSetId.Equals(districtsManager.Districts[i].DistrictSet))
                {
                    this.districtList.Add(districtsManager.Districts[i]);
                }
            }

            Assertion.Assert(this.districtList.Count > 0);

            float populationTotaWeight = 0.0f;

            for (int i = 0; i < this.districtList.Count; i++)
            {
                populationTotaWeight += this.districtList[i].RawData.PopulationWeight;
            }

            for (int i = 0; i < this.districtList.Count; i++)
            {
                DistrictViewModel district = this.districtList[i];

                // Example: weights 1 and 3 give shares of 0.25 and 0.75. A weight of zero fails
                // the assertion below.
                float areaRatio = (district.RawData.PopulationWeight / populationTotaWeight);
                Assertion.Assert(areaRatio > 0);

                this.roulette.Add(district, areaRatio);
            }

            IQueryRequest request = QuerySystem.Start("GetDistrictSetDataById");
            request.AddParameter("Id", districtSetId);
            DistrictSetData districtSetData = QuerySystem.Complete<DistrictSetData>(request);

            // Integer division drops the remainder: a population of 1050 gives 10 units, so 1000
            // is handed out.
            int populationDistribution = districtSetData.Population / UNIT_DISTRIBUTION;

            for (int i = 0; i < populationDistribution; i++)
            {
                DistrictViewModel district = this.roulette.SelectRandom();
                district.AddPopulation(UNIT_DISTRIBUTION);
            }
        }
    }
}
