/*
 * Turns a touch released inside a district's bounds into a DISTRICT_SELECTED signal that carries
 * the district's id. The signal is sent only while the district's DistrictVisualElements reports
 * Selectable. Listeners for the start and end selection signals are registered in Awake and
 * removed in OnDestroy.
 */
using Common;
using Common.Signal;
using UnityEngine;

namespace Game
{
	[RequireComponent(typeof(BoundedTouchRoutines))]
	[RequireComponent(typeof(DistrictVisualElements))]
	public class DistrictSelection : MonoBehaviour
	{
		private DistrictVisualElements districtVisualElements;

		private void Awake()
		{
			districtVisualElements = GetComponent<DistrictVisualElements>();
			Assertion.AssertNotNull(districtVisualElements);
			
			BoundedTouchRoutines boundedTouchRoutines = GetComponent<BoundedTouchRoutines>();
			boundedTouchRoutines.AddTouchReleasedInsideAction(SelectDistrict);
			GameSignals.START_DISTRICT_SELECTION.AddListener(ActivateSelection);
			GameSignals.END_DISTRICT_SELECTION.AddListener(DeactivateSelection);
		}
		
	    private void OnDestroy()
	    {
		    GameSignals.START_DISTRICT_SELECTION.RemoveListener(ActivateSelection);
		    GameSignals.END_DISTRICT_SELECTION.RemoveListener(DeactivateSelection);
	    }

	    private void SelectDistrict()
		{
			if (districtVisualElements.Selectable)
			{
				Signal signal = GameSignals.DISTRICT_SELECTED;
				// The signal object is shared, so earlier parameters are cleared before DistrictId
				// is added.
				signal.ClearParameters();
				signal.AddParameter("DistrictId", districtVisualElements.DistrictId);
				signal.Dispatch();
			}
		}

		private void ActivateSelection(ISignalParameters parameters)
		{
		}
		
		private void DeactivateSelection(ISignalParameters parameters)
		{	
		}
	}
}
