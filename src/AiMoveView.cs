using Common.Signal;
using Game;

// The opponent's move toward its task: on EXECUTE_MOVE its staff member goes to the next district of its path, then the opponent's turn goes on.
public class AiMoveView : AiMoveViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_MOVE.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_MOVE.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		ExecuteDoMove();
		GameSignals.ACTION_EXECUTION_COMPLETED.Dispatch();
	}
}
