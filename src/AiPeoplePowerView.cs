using Common.Signal;
using Game;

// The opponent's people power: on EXECUTE_PEOPLE_POWER it runs through its own PeoplePower view model, then the opponent's turn goes on.
public class AiPeoplePowerView : AiPeoplePowerViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_PEOPLE_POWER.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_PEOPLE_POWER.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		ExecuteSetLogistics((int)parameters.GetParameter("Logistics"));
		AiActionRunner.Run("PeoplePower", PeoplePower.Staff, PeoplePower.District, PeoplePower.Budget, PeoplePower.Logistics, ExecuteDoPeoplePower, () => ExpelView.ResolveStaffToken(PeoplePower.Staff).DoGenericAction());
	}
}
