using Common.Signal;
using Game;

// The opponent's expel: on EXECUTE_EXPEL it runs through its own Expel view model, then the opponent's turn goes on.
public class AiExpelView : AiExpelViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_EXPEL.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_EXPEL.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		ExecuteSetTargetStaff((StaffViewModel)parameters.GetParameter("TargetStaff"));
		AiActionRunner.Run("Expel", Expel.Staff, Expel.District, Expel.Budget, 0, ExecuteDoExpel, () => ExpelView.ResolveStaffToken(Expel.Staff).DoGenericAction());
	}
}
