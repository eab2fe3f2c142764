using Common.Signal;
using Game;

// The opponent's campaign: on EXECUTE_CAMPAIGN it runs through its own Sortie view model, then the opponent's turn goes on.
public class AiSortieView : AiSortieViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_CAMPAIGN.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_CAMPAIGN.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		ExecuteSetConcern((string)parameters.GetParameter("ConcernName"));
		ExecuteSetBudget((int)parameters.GetParameter("Budget"));
		AiActionRunner.Run("Campaign", Sortie.Staff, Sortie.District, Sortie.Budget, 0, ExecuteDoSortie, () => SortieView.ShowResult(Sortie, ExpelView.ResolveStaffToken(Sortie.Staff)));
	}
}
