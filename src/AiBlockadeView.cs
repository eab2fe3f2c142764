using Common.Signal;
using Game;

// The opponent's blockade: on EXECUTE_BLOCKADE it runs through its own Blockade view model, then the opponent's turn goes on.
public class AiBlockadeView : AiBlockadeViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_BLOCKADE.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_BLOCKADE.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		ExecuteSetNumberOfTurns(BlockadeTurns((int)parameters.GetParameter("Budget")));
		AiActionRunner.Run("Blockade", Blockade.Staff, Blockade.District, Blockade.Budget, 0, ExecuteDoBlockade, () => ExpelView.ResolveStaffToken(Blockade.Staff).DoGenericAction());
	}

	// The most turns the budget buys, one at least and five at most, as on the player's panel.
	private const int MAX_TURNS = 5;

	private static int BlockadeTurns(int budget)
	{
		int turns = 1;
		while (turns < MAX_TURNS && BlockadeController.ResolveBudget(turns + 1) <= budget)
		{
			++turns;
		}
		return turns;
	}
}
