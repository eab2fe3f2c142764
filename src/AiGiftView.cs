using Common.Signal;
using Game;

// The opponent's gift: on EXECUTE_GIFT it runs through its own Gift view model, then the opponent's turn goes on.
public class AiGiftView : AiGiftViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_GIFT.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_GIFT.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		ExecuteSetPatronType((PatronType)parameters.GetParameter("PatronType"));
		ExecuteSetBudget((int)parameters.GetParameter("Budget"));
		AiActionRunner.Run("Gift", Gift.Staff, Gift.District, Gift.Budget, 0, ExecuteDoGift, () => ExpelView.ResolveStaffToken(Gift.Staff).DoGenericAction());
	}
}
