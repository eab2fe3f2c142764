/*
 * Shows the inspire price when the district is set, and enables go only when the candidate can
 * afford it. Executing runs through the told-action helper. On completion the panel closes, the
 * actions panel reopens and DoGenericAction is called on the staff member's token.
 */
using Common;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The inspire panel: the price of heartening the candidate's other staff members in the district.
public class InspireView : InspireViewViewBase
{
	[SerializeField]
	private Text budgetLabel;

	[SerializeField]
	private Button goButton;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(budgetLabel);
		Assertion.AssertNotNull(goButton);
	}

	public override void SetDistrictExecuted()
	{
		// Nothing is refreshed while no district is set.
		if (Inspire.District == null)
		{
			return;
		}
		budgetLabel.text = TextUtils.AsCommaSeparated(Inspire.Budget);
		goButton.interactable = Inspire.Staff.ParentCandidate.CanAfford(Inspire.Budget);
	}

	public override void DoInspireExecuted()
	{
		GameSignals.TOGGLE_OFF_INSPIRE.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
		ExpelView.ResolveStaffToken(Inspire.Staff).DoGenericAction();
	}

	public override void ExecuteDoInspire()
	{
		CoreUtils.RunToldAction("Inspire", Inspire.Staff, Inspire.District, base.ExecuteDoInspire);
	}
}
