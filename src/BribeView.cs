/*
 * Shows the bribe panel for a staff token. OPEN_BRIBE_ACTION_PANEL clears the model, sets the
 * token's staff member and district, sizes the budget slider for that staff member and starts at a
 * budget of zero. The slider writes through ExecuteSetBudget, so each move makes the controller
 * recompute the chance and the voter range that the labels show. After the bribe runs, the panel
 * closes, the actions panel reopens, the token does its generic action and SHOW_REPUTATION_RESULT
 * carries the outcome.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The bribe panel: a budget for buying the district's voters, the chance it is taken and the most it could win, then the district's standing after it.
public class BribeView : BribeViewViewBase
{
	[SerializeField]
	private ThreeBarReputationDisplay reputationDisplay;

	[SerializeField]
	private StaffActionBudgetHandler budgetHandler;

	[SerializeField]
	private Text chanceLabel;

	[SerializeField]
	private Text reputationChangeLabel;

	[SerializeField]
	private Button goButton;

	private StaffTokenView staffRequester;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(reputationDisplay);
		Assertion.AssertNotNull(budgetHandler);
		Assertion.AssertNotNull(chanceLabel);
		Assertion.AssertNotNull(reputationChangeLabel);
		Assertion.AssertNotNull(goButton);
		// Gives the handler the budget command, so slider moves reach the controller.
		budgetHandler.SetBudgetSetter(ExecuteSetBudget);
		GameSignals.OPEN_BRIBE_ACTION_PANEL.AddListener(Open);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.OPEN_BRIBE_ACTION_PANEL.RemoveListener(Open);
	}

	private void Open(ISignalParameters parameters)
	{
		staffRequester = (StaffTokenView)parameters.GetParameter(SignalParameterKeys.STAFF_TOKEN_VIEW_REQUESTER);
		ExecuteClear();
		ExecuteSetStaff(staffRequester.Staff);
		ExecuteSetDistrict(CoreUtils.GetDistrictViewModel(staffRequester.CurrentDistrict));
		budgetHandler.UpdateBudgetSlider(staffRequester.Staff);
		// Setting zero goes through the controller once staff and district are set, so the chance
		// reads 0.
		ExecuteSetBudget(0);
	}

	public override void DistrictChanged(DistrictViewModel district)
	{
		// Clear sets District to null, and this check skips that change.
		if (district != null)
		{
			reputationDisplay.UpdateDisplay(district);
		}
	}

	public override void BudgetChanged(int value)
	{
		budgetHandler.UpdateView(value);
		goButton.interactable = value > 0;
	}

	public override void ChanceChanged(int value)
	{
		chanceLabel.text = value + "%";
	}

	public override void MaxReputationChangeChanged(int value)
	{
		// The controller sets the minimum before the maximum, so the minimum read here is already
		// current.
		reputationChangeLabel.text = "+" + TextUtils.AsCommaSeparated(Bribe.MinReputationChange) + " to " + TextUtils.AsCommaSeparated(value);
	}

	public override void DoBribeExecuted()
	{
		GameSignals.TOGGLE_OFF_BRIBE.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();

		staffRequester.DoGenericAction();
		Signal signal = GameSignals.SHOW_REPUTATION_RESULT;
		// Clears parameters left over from any earlier dispatch of this signal before this
		// result's are added.
		signal.ClearParameters();
		signal.AddParameter("StaffViewModel", Bribe.Staff);
		signal.AddParameter("WorldPosition", staffRequester.WorldPosition);
		signal.AddParameter("District", Bribe.District);
		signal.AddParameter("ReputationChange", Bribe.ReputationChange);
		signal.AddParameter("AutoRecycle", true);
		// The message key depends on Successful, which DoBribe set on this same model.
		signal.AddParameter("Text", LocalizationCenter.GetTranslation(Bribe.Successful ? "BribeTaken" : "BribeRefused"));
		signal.Dispatch();
	}

	public override void ExecuteDoBribe()
	{
		CoreUtils.RunToldAction("Bribe", Bribe.Staff, Bribe.District, base.ExecuteDoBribe);
	}
}
