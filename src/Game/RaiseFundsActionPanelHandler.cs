using Common.Signal;
using UnityEngine;

namespace Game
{
	// Opens the raise funds panel for the requesting staff member, in its district.
	public class RaiseFundsActionPanelHandler : GuiPanelHandler
	{
		[SerializeField]
		private RaiseFundsView raiseFundsView;

		public override void Awake()
		{
			base.Awake();
			Assertion.AssertNotNull(raiseFundsView);
			SetOpenSignal(GameSignals.OPEN_RAISE_FUNDS_ACTION_PANEL);
			SetCloseSignal(GameSignals.CLOSE_RAISE_FUNDS_ACTION_PANEL);
		}

		public override void Open(ISignalParameters parameters)
		{
			base.Open(parameters);
			StaffTokenView staffRequester = (StaffTokenView)parameters.GetParameter(SignalParameterKeys.STAFF_TOKEN_VIEW_REQUESTER);
			raiseFundsView.ExecuteClear();
			// The view draws the district for the staff member's candidate, so the staff member comes first.
			raiseFundsView.ExecuteSetStaff(staffRequester.Staff);
			raiseFundsView.ExecuteSetDistrict(CoreUtils.GetDistrictViewModel(staffRequester.CurrentDistrict));
		}
	}
}
