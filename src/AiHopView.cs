using Common.Signal;
using Game;

// The opponent's hop toward its task: on EXECUTE_HOP its staff member goes to the next district of its path, then the opponent's turn goes on.
public class AiHopView : AiHopViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_HOP.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_HOP.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		ExecuteDoHop();
		AiActionRunner.Record("Hop", Hop.Staff, Hop.District);
		GameSignals.ACTION_EXECUTION_COMPLETED.Dispatch();
	}
}
