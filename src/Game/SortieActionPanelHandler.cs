using Common.Signal;
using UnityEngine;

namespace Game
{
	// Opens the campaign panel for the requesting staff member's token, in its district and with no budget yet.
	public class SortieActionPanelHandler : GuiPanelHandler
	{
		[SerializeField]
		private SortieView sortieView;

		public override void Awake()
		{
			base.Awake();
			Assertion.AssertNotNull(sortieView);
			SetOpenSignal(GameSignals.OPEN_CAMPAIGN_ACTION_PANEL);
			SetCloseSignal(GameSignals.CLOSE_CAMPAIGN_ACTION_PANEL);
		}

		public override void Open(ISignalParameters parameters)
		{
			base.Open(parameters);
			StaffTokenView staffRequester = (StaffTokenView)parameters.GetParameter(SignalParameterKeys.STAFF_TOKEN_VIEW_REQUESTER);
			// The view reads its requester's staff member when the district is drawn, so the requester comes first;
			// the district is unset first so that a panel opened again in the same district is drawn again for the money now.
			sortieView.ExecuteSetDistrict(null);
			sortieView.SetStaffRequester(staffRequester);
			sortieView.ExecuteSetDistrict(CoreUtils.GetDistrictViewModel(staffRequester.CurrentDistrict));
			sortieView.ExecuteSetBudget(0);
		}
	}
}
