/*
 * Fills in a scandal notice for a penalty. It shows the district icon, a headline with a
 * team-colored scandal icon, and a line of signed penalty amounts, each followed by a rich-text
 * quad icon. Init also starts or stops the timed recycle, depending on recycleAutomatically.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Common.Signal;
using Common;
using Common.Fsm;
using Common.Fsm.Action;

namespace Game
{
    internal class ScandalResultView : MonoBehaviour
    {
        [SerializeField] private DistrictSmallIconDisplay districtIcon;
        [SerializeField] private Text scandalRevealedLabel;
        [SerializeField] private Text penaltiesLabel;

        [SerializeField] private TimedRecycle timedRecycle;

        private void Awake() 
        {
			Assertion.AssertNotNull(this.districtIcon);
			Assertion.AssertNotNull(this.scandalRevealedLabel);
			Assertion.AssertNotNull(this.penaltiesLabel);
			Assertion.AssertNotNull(this.timedRecycle);
        }

        public void Init(PenaltyViewModel penalty, bool recycleAutomatically)
        {
            this.districtIcon.UpdateDisplay(penalty.ParentDistrict.Identifier);

            // Blue is the default; only a penalty whose candidate is candidate 2 switches the icon
            // to red.
            string teamIconClassName = "blue_scandal";
            CandidateViewModel candidate2 = penalty.ParentDistrict.ParentDistrictsManager.ParentModelCenter.CandidatesManager.Candidate2;

            if (penalty.CandidateId.Equals(candidate2.Identifier))
            {
                teamIconClassName = "red_scandal";
            }

            this.scandalRevealedLabel.text = string.Format(
                "<quad class=\"{0}\"> Scandal Revealed!", teamIconClassName); 

            // Reputation and relationship deductions are negated before formatting, so a deduction
            // of 5 is passed as -5. CommandPenalty is passed as stored.
            this.penaltiesLabel.text = string.Format("{0} <quad class=\"commandpoints\">  {1} <quad class=\"reputation\"> {2} <quad class=\"patron\">", 
				TextUtils.AsSignedText(penalty.CommandPenalty),
				TextUtils.AsSignedText(-penalty.ReputationDeducted),
				TextUtils.AsSignedText(-penalty.RelationshipDeducted));

            if (recycleAutomatically)
            {
                this.timedRecycle.Begin();
            }
            else
            {
                this.timedRecycle.Stop();
            }
        }
    }
}
