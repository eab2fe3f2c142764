using Common.Signal;
using Game;

// The opponent's bribe: on EXECUTE_BRIBE it runs through its own Bribe view model, then the opponent's turn goes on.
public class AiBribeView : AiBribeViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_BRIBE.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_BRIBE.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		ExecuteSetBudget((int)parameters.GetParameter("Budget"));
		AiActionRunner.Run("Bribe", Bribe.Staff, Bribe.District, Bribe.Budget, 0, ExecuteDoBribe, () => ExpelView.ResolveStaffToken(Bribe.Staff).DoGenericAction());
	}
}
