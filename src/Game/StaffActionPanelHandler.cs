/*
 * The requester's token is read from the signal's parameters. The view is then cleared before its
 * staff and district are set, so nothing from an earlier opening carries over.
 */
using Common.Signal;
using UnityEngine;

namespace Game
{
	// Opens a staff action's panel for the requesting staff member, in its district.
	public class StaffActionPanelHandler : GuiPanelHandler
	{
		[SerializeField]
		private StaffActionViewBase actionView;

		public override void Awake()
		{
			base.Awake();
			Assertion.AssertNotNull(actionView);
		}

		public override void Open(ISignalParameters parameters)
		{
			base.Open(parameters);
			// The cast assumes the signal carries a StaffTokenView under this key; any other type
			// throws InvalidCastException.
			StaffTokenView staffRequester = (StaffTokenView)parameters.GetParameter(SignalParameterKeys.STAFF_TOKEN_VIEW_REQUESTER);
			actionView.ExecuteClear();
			actionView.ExecuteSetStaff(staffRequester.Staff);
			actionView.ExecuteSetDistrict(CoreUtils.GetDistrictViewModel(staffRequester.CurrentDistrict));
		}
	}
}
