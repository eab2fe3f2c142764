using Common.Signal;
using Game;

// The opponent's threat: on EXECUTE_TERRORIZE it runs through its own Terrorize view model, then the opponent's turn goes on.
public class AiTerrorizeView : AiTerrorizeViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_TERRORIZE.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_TERRORIZE.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		ExecuteSetTargetStaff((StaffViewModel)parameters.GetParameter("TargetStaff"));
		// The opponent threatens for a day.
		ExecuteSetNumberOfTurns(1);
		ExecuteSetBudget(TerrorizeController.ResolveBudget(Terrorize, 1));
		AiActionRunner.Run("Threaten", Terrorize.Staff, Terrorize.District, Terrorize.Budget, 0, ExecuteDoTerrorize, () => TerrorizeView.DoAfterExecution(Terrorize));
	}
}
