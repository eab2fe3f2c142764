using Common.Signal;
using Game;

// The opponent's settle: on EXECUTE_SETTLE it runs through its own Settle view model, then the opponent's turn goes on.
public class AiSettleView : AiSettleViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_SETTLE.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_SETTLE.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		ExecuteSetBudget(SettleController.CalculateSettlePrice(Settle.District.FindScandal(Settle.Staff.ParentCandidate.Identifier).DisplayCount));
		AiActionRunner.Run("Settle", Settle.Staff, Settle.District, Settle.Budget, 0, ExecuteDoSettle, () => SettleView.DoAfterExecution(Settle));
	}
}
