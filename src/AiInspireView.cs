using Common.Signal;
using Game;

// The opponent's inspire: on EXECUTE_INSPIRE it runs through its own Inspire view model, then the opponent's turn goes on.
public class AiInspireView : AiInspireViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_INSPIRE.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_INSPIRE.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		AiActionRunner.Run("Inspire", Inspire.Staff, Inspire.District, Inspire.Budget, 0, ExecuteDoInspire, () => ExpelView.ResolveStaffToken(Inspire.Staff).DoGenericAction());
	}
}
