using Common.Signal;
using Game;

// The opponent's fund raising: on EXECUTE_RAISE_FUNDS it runs through its own RaiseFunds view model, then the opponent's turn goes on.
public class AiRaiseFundsView : AiRaiseFundsViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_RAISE_FUNDS.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_RAISE_FUNDS.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		AiActionRunner.Run("RaiseFunds", RaiseFunds.Staff, RaiseFunds.District, 0, 0, ExecuteDoRaiseFunds, () => RaiseFundsView.DoAfterRaiseExecution(RaiseFunds, ExpelView.ResolveStaffToken(RaiseFunds.Staff)));
	}
}
