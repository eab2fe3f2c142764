/*
 * Panel opened by the rally-action open signal. On open it reads the requesting staff token from
 * the signal parameters, queries the district island view for that token's district, and loads the
 * district and staff into the campaign view. It then fills each concern display and dispatches a
 * tutorial signal, named by a serialized string, with no parameters.
 */
using UnityEngine;
using Common.Signal;
using Common.Query;

namespace Game {
	public class CampaignActionPanelHandler : GuiPanelHandler {
		[SerializeField]
		private ConcernDisplay[] concernDisplays;

		[SerializeField]
		private UnityEngine.UI.Toggle[] concernToggles;

		[SerializeField]
		private CampaignView campaignView;

		#region private properties
		private StaffTokenView currentStaffRequester;
		private DistrictIslandView currentDistrict;

		[SerializeField]
		private string tutorialSignal = "Tutorial.Rally";
		#endregion

		#region public functions
		public override void Awake() {
			base.Awake();

			Assertion.Assert(concernDisplays.Length > 0);
			Assertion.Assert(concernToggles.Length > 0);
			Assertion.AssertNotNull(campaignView);
			Assertion.AssertNotEmpty(tutorialSignal);

			SetOpenSignal(GameSignals.OPEN_RALLY_ACTION_PANEL);
			SetCloseSignal(GameSignals.CLOSE_RALLY_ACTION_PANEL);
		}

		public override void Open(ISignalParameters parameters) {
			base.Open(parameters);

			// The parameters must carry a StaffTokenView under this key; a missing or differently
			// typed value fails here or on the next line.
			currentStaffRequester = (StaffTokenView)parameters.GetParameter(SignalParameterKeys.STAFF_TOKEN_VIEW_REQUESTER);

			IQueryRequest request = QuerySystem.Start("GetDistrictIslandView");
			request.AddParameter(QueryParameterKeys.DISTRICT_ID, currentStaffRequester.CurrentDistrict);

			currentDistrict = QuerySystem.Complete<DistrictIslandView>(request);

			// The view is cleared before the district and staff are set, so nothing from the
			// previous opening remains.
			campaignView.ExecuteClear();
			campaignView.ExecuteSetDistrict(currentDistrict.District);
			campaignView.ExecuteSetStaff(currentStaffRequester.Staff);
			campaignView.SetStaffRequester(currentStaffRequester);

			CandidateViewModel candidate = currentStaffRequester.Staff.ParentCandidate;
			DistrictViewModel district = currentDistrict.District;

			// The length of concernDisplays drives the loop, so the district needs at least that
			// many concerns and concernToggles at least that many entries. Display i shows concern
			// i together with the state of toggle i.
			for(int i = 0; i < concernDisplays.Length; ++i) {
				ConcernViewModel concern = district.Concerns[i];

				concernDisplays[i].UpdateDisplay(concern, concernToggles[i].isOn);
			}

			Signal tutorialNotification = GameSignals.GetSignal(tutorialSignal);
			tutorialNotification.ClearParameters();
			tutorialNotification.Dispatch();
		}
		#endregion
	}
}
