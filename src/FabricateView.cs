/*
 * Panel for fabricating scandals. The budget handler's slider writes the budget through
 * ExecuteSetBudget, which is hooked up in Awake. Setting a district resizes the slider for the
 * staff member and resets the budget to 0. Each budget change shows how many scandals that budget
 * buys, and the Go button is enabled only when that count is at least one. The completion steps
 * match the expel panel's.
 */
using Game;
using UnityEngine;
using UnityEngine.UI;

// The fabricate panel: a budget, and the scandals on the opponent it makes up.
public class FabricateView : FabricateViewViewBase
{
	[SerializeField]
	private StaffActionBudgetHandler budgetHandler;

	[SerializeField]
	private Text scandalCountLabel;

	[SerializeField]
	private Button goButton;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(budgetHandler);
		Assertion.AssertNotNull(scandalCountLabel);
		Assertion.AssertNotNull(goButton);
		// From here on, every slider change goes through the SetBudget command to the controller.
		budgetHandler.SetBudgetSetter(ExecuteSetBudget);
	}

	public override void SetDistrictExecuted()
	{
		if (Fabricate.District == null)
		{
			return;
		}
		budgetHandler.UpdateBudgetSlider(Fabricate.Staff);
		// Each new district starts at a budget of 0, which leaves Go disabled.
		ExecuteSetBudget(0);
	}

	public override void BudgetChanged(int value)
	{
		budgetHandler.UpdateView(value);
		int scandals = FabricateController.ResolveScandalCount(value);
		scandalCountLabel.text = scandals.ToString();
		// A budget of 1999 gives 0 scandals, so Go stays disabled until the budget reaches 2000.
		goButton.interactable = scandals > 0;
	}

	public override void DoFabricateExecuted()
	{
		GameSignals.TOGGLE_OFF_FABRICATE.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
		ExpelView.ResolveStaffToken(Fabricate.Staff).DoGenericAction();
	}

	public override void ExecuteDoFabricate()
	{
		CoreUtils.RunToldAction("Fabricate", Fabricate.Staff, Fabricate.District, base.ExecuteDoFabricate);
	}
}
