/*
 * Shows the rally panel for a staff token. SetStaffRequester sizes the budget slider, selects the
 * first concern and starts at a budget of zero. The concern and pro toggles, and the slider
 * through ExecuteSetBudget, each make the controller recompute chance and effect, which the labels
 * then show. After the rally runs, the panel closes, the actions panel reopens, the token does its
 * generic action and the result view shows the concern's new value and its real change.
 */
using Game;
using UnityEngine;
using UnityEngine.UI;

// The rally panel: a budget for moving one of the district's concerns up or down, its chance and effect, and the concern's bar after the rally.
public class CampaignView : CampaignViewViewBase
{
	[SerializeField]
	private StaffActionBudgetHandler budgetHandler;

	[SerializeField]
	private Toggle[] concernToggles;

	[SerializeField]
	private Text chanceLabel;

	[SerializeField]
	private Text effectLabel;

	[SerializeField]
	private Button goButton;

	[SerializeField]
	private CampaignResultView resultView;

	private StaffTokenView staffRequester;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(budgetHandler);
		// Two toggles are used by index, so at least two must be wired.
		Assertion.Assert(concernToggles.Length > 1);
		Assertion.AssertNotNull(chanceLabel);
		Assertion.AssertNotNull(effectLabel);
		Assertion.AssertNotNull(goButton);
		Assertion.AssertNotNull(resultView);
		budgetHandler.SetBudgetSetter(ExecuteSetBudget);
	}

	// The first concern is chosen until another is, as the panel opens with no budget.
	public void SetStaffRequester(StaffTokenView staffRequester)
	{
		this.staffRequester = staffRequester;
		budgetHandler.UpdateBudgetSlider(staffRequester.Staff);
		concernToggles[0].isOn = false;
		// Switching off and then on makes the toggle report a change even if it was already on, so
		// the first concern is always set.
		concernToggles[0].isOn = true;
		ExecuteSetBudget(0);
	}

	public bool ToggleConcern1
	{
		set { ToggleConcern(0, value); }
	}

	public bool ToggleConcern2
	{
		set { ToggleConcern(1, value); }
	}

	public bool TogglePro
	{
		set { ExecuteSetPro(value); }
	}

	private void ToggleConcern(int index, bool value)
	{
		if (value && Campaign.District != null)
		{
			// The toggle index picks the district's concern by position, so the district needs at
			// least as many concerns as there are toggles.
			ExecuteSetConcern(Campaign.District.Concerns[index].Name);
			UpdateEffectLabel();
		}
	}

	public override void BudgetChanged(int value)
	{
		budgetHandler.UpdateView(value);
		// Going ahead also needs a chosen concern, since DoCampaign looks it up by name.
		goButton.interactable = value > 0 && Campaign.Concern != null;
	}

	public override void ChanceChanged(int value)
	{
		chanceLabel.text = value + "%";
	}

	public override void ProChanged(bool value)
	{
		UpdateEffectLabel();
	}

	public override void MinEffectChanged(int value)
	{
		UpdateEffectLabel();
	}

	public override void MaxEffectChanged(int value)
	{
		UpdateEffectLabel();
	}

	private void UpdateEffectLabel()
	{
		string sign = Campaign.Pro ? "+" : "-";
		// Both ends carry the direction's sign, for example "-3 to -7" for a rally against a
		// concern with a maximum effect of 7.
		effectLabel.text = sign + Campaign.MinEffect + " to " + sign + Campaign.MaxEffect;
	}

	public override void DoCampaignExecuted()
	{
		GameSignals.TOGGLE_OFF_RALLY.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();

		staffRequester.DoGenericAction();
		ConcernViewModel concern = Campaign.District.FindConcern(Campaign.Concern);
		resultView.gameObject.Activate();
		// The change shown is Value minus PreviousValue, so it reflects the clamp to 0..100 rather
		// than the raw ConcernChange.
		resultView.Init(concern.Name, concern.Value, concern.Value - concern.PreviousValue, LocalizationCenter.GetTranslation(Campaign.Successful ? "RallySucceeded" : "RallyFailed"), Campaign.Staff.Avatar);
	}

	public override void ExecuteDoCampaign()
	{
		CoreUtils.RunToldAction("Rally", Campaign.Staff, Campaign.District, base.ExecuteDoCampaign);
	}
}
