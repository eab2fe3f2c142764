using Common.Signal;
using Game;

// The opponent's rally: on EXECUTE_RALLY it runs through its own Campaign view model, then the opponent's turn goes on.
public class AiCampaignView : AiCampaignViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_RALLY.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_RALLY.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		ExecuteSetPro((bool)parameters.GetParameter("CampaignPro"));
		ExecuteSetConcern((string)parameters.GetParameter("ConcernName"));
		ExecuteSetBudget((int)parameters.GetParameter("Budget"));
		AiActionRunner.Run("Rally", Campaign.Staff, Campaign.District, Campaign.Budget, 0, ExecuteDoCampaign, () => ExpelView.ResolveStaffToken(Campaign.Staff).Campaign());
	}
}
