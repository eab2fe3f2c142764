/*
 * Shows the blockade panel for a staff token. OPEN_BLOCKADE_ACTION_PANEL clears the model, fills
 * in the token's staff member and district, and starts at one turn. The step buttons move the
 * turns within 1..MAX_TURNS, and each budget change refreshes both labels and the go button.
 * Running the blockade goes through CoreUtils.RunToldAction; once it is done, the panel closes,
 * the actions panel reopens and the token does its generic action.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The blockade panel: the turns the staff member's district is closed to the other side, and their price.
public class BlockadeView : BlockadeViewViewBase
{
	[SerializeField]
	private Text turnsLabel;

	[SerializeField]
	private Text budgetLabel;

	[SerializeField]
	private Button goButton;

	private StaffTokenView staffRequester;

	/// <summary>
	/// Upper bound on the turns; through ResolveBudget it caps the price at 10000.
	/// </summary>
	private const int MAX_TURNS = 5;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(turnsLabel);
		Assertion.AssertNotNull(budgetLabel);
		Assertion.AssertNotNull(goButton);
		GameSignals.OPEN_BLOCKADE_ACTION_PANEL.AddListener(Open);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.OPEN_BLOCKADE_ACTION_PANEL.RemoveListener(Open);
	}

	private void Open(ISignalParameters parameters)
	{
		staffRequester = (StaffTokenView)parameters.GetParameter(SignalParameterKeys.STAFF_TOKEN_VIEW_REQUESTER);
		ExecuteClear();
		ExecuteSetStaff(staffRequester.Staff);
		ExecuteSetDistrict(CoreUtils.GetDistrictViewModel(staffRequester.CurrentDistrict));
		ExecuteSetNumberOfTurns(1);
	}

	public void IncreaseTurns()
	{
		// The clamp keeps the count in 1..MAX_TURNS, so pressing past the top sets the same count
		// again.
		ExecuteSetNumberOfTurns(Mathf.Clamp(Blockade.NumberOfTurns + 1, 1, MAX_TURNS));
	}

	public void DecreaseTurns()
	{
		ExecuteSetNumberOfTurns(Mathf.Clamp(Blockade.NumberOfTurns - 1, 1, MAX_TURNS));
	}

	public override void BudgetChanged(int value)
	{
		// The turns label is refreshed here because the controller sets the budget right after
		// each turns change.
		turnsLabel.text = Blockade.NumberOfTurns.ToString();
		budgetLabel.text = value.AsCommaSeparated();
		// Going ahead needs a positive price, a staff member, and a candidate who can afford that
		// price.
		goButton.interactable = value > 0 && Blockade.Staff != null && Blockade.Staff.ParentCandidate.CanAfford(value);
	}

	public override void DoBlockadeExecuted()
	{
		GameSignals.TOGGLE_OFF_BLOCKADE.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
		staffRequester.DoGenericAction();
	}

	public override void ExecuteDoBlockade()
	{
		CoreUtils.RunToldAction("Blockade", Blockade.Staff, Blockade.District, base.ExecuteDoBlockade);
	}
}
