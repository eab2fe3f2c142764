/*
 * Picks a starting district for a candidate: the most populous district on the current map that
 * has at least three neighbors and is not the district already selected.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Game
{
    public class StartingDistrictSelector
    {
        public DistrictViewModel SelectBestDistrict(ModelCenterViewModel modelCenter, 
            CandidateViewModel candidate, string selectedDistrict)
        {
            // A copy is sorted so the manager's own list keeps its order.
            List<DistrictViewModel> districts = new List<DistrictViewModel>();

            DistrictsManagerViewModel districtsManager = modelCenter.DistrictsManager;
            Assertion.Assert(districtsManager.CurrentMapDistricts.Count > 0);

            for (int i = 0; i < districtsManager.CurrentMapDistricts.Count; i++)
            {
                districts.Add(districtsManager.CurrentMapDistricts[i]);
            }

			districts.Sort(DescendingPopulationComparator);

            for (int i = 0; i < districts.Count; i++)
            {
                DistrictViewModel district = districts[i];
                if (district.Neighbors.Count >= 3 && 
                    !district.Identifier.Equals(selectedDistrict))
                {
                    return district;
                }
            }

            // Reached only when no district qualifies; the method then returns null.
            Assertion.Assert(false, "It seems that the districts have the same ID (Identifier)");
            return null;
        }

        private static int DescendingPopulationComparator(DistrictViewModel a, DistrictViewModel b)
        {
            // The negated difference sorts in descending order: populations 500 and 800 compare as
            // 300, which puts 800 first. List.Sort is not stable, so districts with equal
            // populations may come out in any order.
            return (a.Population - b.Population) * -1;
        }
    }
}
