using Common.Signal;
using Game;

// The opponent's investigate: on EXECUTE_INVESTIGATE it runs through its own Investigate view model, then the opponent's turn goes on.
public class AiInvestigateView : AiInvestigateViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_INVESTIGATE.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_INVESTIGATE.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		AiActionRunner.Run("Investigate", Investigate.Staff, Investigate.District, Investigate.Budget, 0, ExecuteDoInvestigate, () => ExpelView.ResolveStaffToken(Investigate.Staff).DoGenericAction());
	}
}
