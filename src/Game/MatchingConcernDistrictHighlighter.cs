/*
 * Highlights, on this component's map, the districts that have a given concern. It listens for the
 * highlight signal from Awake until OnDestroy. A signal is ignored unless the manager's selected
 * district set is this component's set; otherwise all highlights are cleared and each matching
 * district of the set is highlighted.
 */
using System;
using Common;
using Common.Query;
using Common.Signal;
using UnityEngine;

namespace Game
{
    public class MatchingConcernDistrictHighlighter : MonoBehaviour
    {
        [SerializeField] private string districtSetId;

        [SerializeField] private DistrictMapSelectorManager mapSelector;

        private DistrictsManagerViewModel districtsManager;

        /// <summary>
        /// Must run before the first highlight signal arrives, because the handler reads
        /// districtsManager without a null check.
        /// </summary>
        public void Init(DistrictsManagerViewModel districtsManager)
        {
            this.districtsManager = districtsManager;
        }

        private void Awake()
        {
            Assertion.AssertNotEmpty(this.districtSetId);
            Assertion.AssertNotNull(this.mapSelector);

            GameSignals.HIGHLIGHT_DISTRICTS_WITH_CONCERN.AddListener(this.HighlightDistrictsWithConcern);
        }

        private void OnDestroy()
        {
            GameSignals.HIGHLIGHT_DISTRICTS_WITH_CONCERN.RemoveListener(this.HighlightDistrictsWithConcern);
        }

        private void HighlightDistrictsWithConcern(ISignalParameters parameters)
        {
            if (!this.districtsManager.SelectedDistrictSet.Equals(this.districtSetId))
            {
                return;
            }

            // Cleared first so districts lit for a previous concern do not stay highlighted.
            this.mapSelector.UnhighlightAll();

            string concernName = (string)parameters.GetParameter("ConcernName");

            for (int i = 0; i < this.districtsManager.Districts.Count; i++)
            {
                DistrictViewModel district = this.districtsManager.Districts[i];

                // The manager's district list is filtered here by set as well as by concern.
                if (district.DistrictSet.Equals(this.districtSetId) && district.HasConcern(concernName))
                {
                    this.mapSelector.HighlightDistrict(district.Identifier);
                }
            }
        }

        public string DistrictSetId
        {
            get { return this.districtSetId; }
        }
    }
}
