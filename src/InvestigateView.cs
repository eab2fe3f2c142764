/*
 * Shows the investigate price and enables go when the staff member's candidate can afford it. The
 * run goes through the told-action helper. On completion the panel closes, the actions panel
 * reopens, the staff token's generic action runs, and the result text says whether a scandal was
 * exposed.
 */
using Common;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The investigate panel: the price of digging into the opponent's hidden scandals in the district, and what was found.
public class InvestigateView : InvestigateViewViewBase
{
	[SerializeField]
	private Text budgetLabel;

	[SerializeField]
	private Button goButton;

	[SerializeField]
	private Text resultLabel;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(budgetLabel);
		Assertion.AssertNotNull(goButton);
		Assertion.AssertNotNull(resultLabel);
	}

	public override void BudgetChanged(int value)
	{
		budgetLabel.text = TextUtils.AsCommaSeparated(value);
		// With no staff set yet, go stays disabled whatever the budget.
		goButton.interactable = Investigate.Staff != null && Investigate.Staff.ParentCandidate.CanAfford(value);
		// A new budget clears the previous result text.
		resultLabel.text = null;
	}

	public override void DoInvestigateExecuted()
	{
		GameSignals.TOGGLE_OFF_INVESTIGATE.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
		ExpelView.ResolveStaffToken(Investigate.Staff).DoGenericAction();
		resultLabel.text = LocalizationCenter.GetTranslation(Investigate.Exposed ? "InvestigateExposed" : "InvestigateNothing");
	}

	public override void ExecuteDoInvestigate()
	{
		CoreUtils.RunToldAction("Investigate", Investigate.Staff, Investigate.District, base.ExecuteDoInvestigate);
	}
}
