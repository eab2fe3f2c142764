/*
 * When a touch is released inside this object's bounds, dispatches the signal that moves the
 * selected staff to this district, carrying the district id from the visual elements.
 */
using UnityEngine;
using Common;
using Common.Signal;

namespace Game
{
    [RequireComponent(typeof(BoundedTouchRoutines))]
    class MoveToDistrictOnRightClick : MonoBehaviour
    {
        [SerializeField] private DistrictVisualElements districtVisual;

        private void Awake()
        {
            Assertion.AssertNotNull(this.districtVisual);

            BoundedTouchRoutines routines = GetComponent<BoundedTouchRoutines>();
            routines.AddTouchReleasedInsideAction(this.MoveToDistrict);
        }
        
        private void MoveToDistrict()
        {
            Signal moveStaffSignal = GameSignals.MOVE_SELECTED_STAFF_TO_DISTRICT;
            // The signal object is shared, so parameters left from an earlier dispatch are cleared
            // before DistrictId is added.
            moveStaffSignal.ClearParameters();
            moveStaffSignal.AddParameter("DistrictId", this.districtVisual.DistrictId);
            moveStaffSignal.Dispatch();
        }
    }
}
