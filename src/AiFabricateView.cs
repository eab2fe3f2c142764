using Common.Signal;
using Game;

// The opponent's fabricate: on EXECUTE_FABRICATE it runs through its own Fabricate view model, then the opponent's turn goes on.
public class AiFabricateView : AiFabricateViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_FABRICATE.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_FABRICATE.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		// The opponent makes up one scandal.
		ExecuteSetBudget(FabricateController.PRICE_PER_SCANDAL);
		AiActionRunner.Run("Fabricate", Fabricate.Staff, Fabricate.District, Fabricate.Budget, 0, ExecuteDoFabricate, () => ExpelView.ResolveStaffToken(Fabricate.Staff).DoGenericAction());
	}
}
