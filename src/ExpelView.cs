/*
 * Panel for expelling one of the opponent's staff members from the chosen district. When the
 * district is set, the selection handler is pointed at the acting candidate and that district. The
 * Go button is enabled only when there is an acting staff member, that staff member's candidate
 * can afford the budget, and the handler has at least one opponent staff member to offer. Pressing
 * Go first stores the selected staff member as the target, then runs the expel through
 * CoreUtils.RunToldAction. When the expel completes, the panel closes, the actions panel reopens
 * and the staff token plays its generic action.
 */
using Common;
using Common.Query;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The expel panel: one of the opponent's staff members in the district, thrown out for the price.
public class ExpelView : ExpelViewViewBase
{
	[SerializeField]
	private OpponentStaffSelectionHandler staffSelectionHandler;

	[SerializeField]
	private Text budgetLabel;

	[SerializeField]
	private Button goButton;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(staffSelectionHandler);
		Assertion.AssertNotNull(budgetLabel);
		Assertion.AssertNotNull(goButton);
	}

	public override void SetDistrictExecuted()
	{
		// Clearing the action can leave the district null, and the handler needs a district
		// identifier.
		if (Expel.District == null)
		{
			return;
		}
		staffSelectionHandler.ChangePerspective(Expel.Staff.ParentCandidate, Expel.District.Identifier);
		UpdateGoButton();
	}

	public override void BudgetChanged(int value)
	{
		budgetLabel.text = TextUtils.AsCommaSeparated(value);
		UpdateGoButton();
	}

	private void UpdateGoButton()
	{
		// Each budget change re-runs this check, so the button follows the candidate's funds.
		goButton.interactable = Expel.Staff != null && Expel.Staff.ParentCandidate.CanAfford(Expel.Budget) && staffSelectionHandler.OpponentStaffCount > 0;
	}

	public override void ExecuteDoExpel()
	{
		// The target has to be stored first, because the controller's DoExpel reads TargetStaff.
		ExecuteSetTargetStaff(staffSelectionHandler.SelectedStaff);
		CoreUtils.RunToldAction("Expel", Expel.Staff, Expel.District, base.ExecuteDoExpel);
	}

	public override void DoExpelExecuted()
	{
		GameSignals.TOGGLE_OFF_EXPEL.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
		ResolveStaffToken(Expel.Staff).DoGenericAction();
	}

	public static StaffTokenView ResolveStaffToken(StaffViewModel staff)
	{
		// The token view is found through the query system by its view-model.
		IQueryRequest request = QuerySystem.Start("ResolveStaffTokenView");
		request.AddParameter("StaffViewModel", staff);
		return QuerySystem.Complete<StaffTokenView>(request);
	}
}
