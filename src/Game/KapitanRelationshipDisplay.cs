/*
 * Shows one patron's relationship with a candidate as a marker placed between two end points, plus
 * a numeric label, with the two candidates' avatars on either side. The overloads find a patron in
 * a district by type or by index, read its relationship with the perspective candidate, move the
 * marker, refresh the optional patron icon and set the avatars. UpdateValue and ChangePerspective
 * can also be called on their own, as the result view does.
 */
using UnityEngine;
using UnityEngine.UI;
using Common.Fsm;
using Common.Fsm.Action;
using Common.Utils;
using Common;
using Common.Signal;
using Common.Query;

namespace Game
{
    public class KapitanRelationshipDisplay : MonoBehaviour
    {
        /// <summary>
        /// Values are read on a 0 to MAX scale; this value puts the marker exactly at rightEnd.
        /// </summary>
        public const int MAX_KAPITAN_RELATIONSHIP = 100;

        [SerializeField] private Transform valueTransform;
        [SerializeField] private Text valueLabel;

        [SerializeField] private Transform leftEnd;
        [SerializeField] private Transform rightEnd;

        [SerializeField] private CandidateAvatarDisplay leftCandidateAvatar;
        [SerializeField] private CandidateAvatarDisplay rightCcandidateAvatar;

        /// <summary>
        /// Optional: it is not asserted in Awake and is skipped when unset.
        /// </summary>
        [SerializeField] private PatronIconDisplay patronIcon;

        public void UpdateDisplay(DistrictViewModel district, PatronType type, CandidateViewModel candidatePerspective)
        {
            PatronViewModel patron = district.FindPatronByType(type);
            UpdateDisplay(patron, candidatePerspective);
        }

        public void UpdateDisplay(DistrictViewModel district, int index, CandidateViewModel candidatePerspective)
        {
            UpdateDisplay(district.Patrons[index], candidatePerspective);
        }

        public void UpdateDisplay(PatronViewModel patron, CandidateViewModel candidatePerspective)
        {
            RelationshipViewModel relationship = patron.FindRelationship(candidatePerspective.Identifier);
            int candidateValue = relationship.Value;
            UpdateValue(candidateValue);

            if (patronIcon != null)
            {
                patronIcon.UpdateDisplay(patron);
            }

            ChangePerspective(candidatePerspective);
        }

        public void UpdateValue(int candidateValue)
        {
            // The float cast avoids integer division, so 25 gives t 0.25, a quarter of the way
            // from leftEnd. Lerp clamps t, so values outside 0 to 100 pin the marker to an end
            // while the label still shows the raw number.
            float t = candidateValue / ((float)MAX_KAPITAN_RELATIONSHIP);
            this.valueTransform.position = Vector3.Lerp(this.leftEnd.position, this.rightEnd.position, t);
            this.valueLabel.text = candidateValue.ToString();
        }

        public void ChangePerspective(CandidateViewModel candidatePerspective)
        {
            // The perspective candidate sits on the right, the side the marker moves toward as the
            // value rises.
            this.leftCandidateAvatar.UpdateDisplay(candidatePerspective.Opponent);
            this.rightCcandidateAvatar.UpdateDisplay(candidatePerspective);
        }

        private void Awake()
        {
            Assertion.AssertNotNull(this.valueTransform);
            Assertion.AssertNotNull(this.valueLabel);
            Assertion.AssertNotNull(this.leftEnd);
            Assertion.AssertNotNull(this.rightEnd);
            Assertion.AssertNotNull(this.leftCandidateAvatar);
            Assertion.AssertNotNull(this.rightCcandidateAvatar);
        }
    }
}
