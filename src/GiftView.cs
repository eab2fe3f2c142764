/*
 * Drives the gift panel for one staff member. A signal opens it with the requesting staff token,
 * and the panel clears and refills its model with that staff member and their current district,
 * with the budget starting at zero. Patron tabs pick the patron type, and model changes refresh
 * the chance, the relationship change and the go button. The gift records the relationship before
 * it runs, so the result view can show it before and after.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The gift panel: one of the district's three patrons, a budget, the chance the gift is taken and the relationship it would win, and the patron's answer.
public class GiftView : GiftViewViewBase
{
	[SerializeField]
	private PatronsToggleDisplay patronsDisplay;

	[SerializeField]
	private StaffActionBudgetHandler budgetHandler;

	[SerializeField]
	private Text chanceLabel;

	[SerializeField]
	private Text relationshipChangeLabel;

	[SerializeField]
	private Button goButton;

	[SerializeField]
	private KapitanRelationshipResultView resultView;

	/// <summary>
	/// The token that opened the panel, kept so DoGiftExecuted can call DoGenericAction on it.
	/// </summary>
	private StaffTokenView staffRequester;

	private int relationshipBefore;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(patronsDisplay);
		Assertion.AssertNotNull(budgetHandler);
		Assertion.AssertNotNull(chanceLabel);
		Assertion.AssertNotNull(relationshipChangeLabel);
		Assertion.AssertNotNull(goButton);
		Assertion.AssertNotNull(resultView);
		// The budget handler is given ExecuteSetBudget as its setter, so slider edits go through
		// the model command.
		budgetHandler.SetBudgetSetter(ExecuteSetBudget);
		GameSignals.OPEN_GIFT_ACTION_PANEL.AddListener(Open);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Pairs with the AddListener in Awake, so a destroyed panel is no longer called by the
		// signal.
		GameSignals.OPEN_GIFT_ACTION_PANEL.RemoveListener(Open);
	}

	private void Open(ISignalParameters parameters)
	{
		staffRequester = (StaffTokenView)parameters.GetParameter(SignalParameterKeys.STAFF_TOKEN_VIEW_REQUESTER);
		// Clears first, so nothing from a previous opening is left before the new staff and
		// district are set.
		ExecuteClear();
		ExecuteSetStaff(staffRequester.Staff);
		ExecuteSetDistrict(CoreUtils.GetDistrictViewModel(staffRequester.CurrentDistrict));
		budgetHandler.UpdateBudgetSlider(staffRequester.Staff);
		ExecuteSetBudget(0);
	}

	// The patron tabs are in the district's order of patrons.
	public void SelectPatron(int index)
	{
		patronsDisplay.TogglePatron(index);
		// Patrons is read only when a district is set; the display toggle above happens either
		// way.
		if (Gift.District != null)
		{
			ExecuteSetPatronType(Gift.District.Patrons[index].Type);
		}
	}

	public override void SetDistrictExecuted()
	{
		if (Gift.District != null)
		{
			patronsDisplay.Init(Gift.District, Gift.Staff.ParentCandidate.Identifier);
		}
	}

	public override void BudgetChanged(int value)
	{
		budgetHandler.UpdateView(value);
		// Go is enabled only for a positive budget: 0 disables it and 500 enables it.
		goButton.interactable = value > 0;
	}

	public override void ChanceChanged(int value)
	{
		chanceLabel.text = value + "%";
	}

	public override void RelationshipChangeChanged(int value)
	{
		relationshipChangeLabel.text = "+" + value;
	}

	public override void ExecuteDoGift()
	{
		// Read before the gift runs, and DoGiftExecuted reads the same relationship afterwards;
		// for example, 20 before and 35 after are both passed to the result view.
		relationshipBefore = Gift.District.FindPatronByType(Gift.PatronType).FindRelationship(Gift.Staff.ParentCandidate.Identifier).Value;
		// base.ExecuteDoGift is handed over as a callback rather than called here.
		CoreUtils.RunToldAction("Gift", Gift.Staff, Gift.District, base.ExecuteDoGift);
	}

	public override void DoGiftExecuted()
	{
		GameSignals.TOGGLE_OFF_GIFT.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();

		staffRequester.DoGenericAction();
		CandidateViewModel candidate = Gift.Staff.ParentCandidate;
		PatronViewModel patron = Gift.District.FindPatronByType(Gift.PatronType);
		resultView.gameObject.Activate();
		resultView.Init(relationshipBefore, patron.FindRelationship(candidate.Identifier).Value, candidate, patron, LocalizationCenter.GetTranslation("GiftText"), Gift.Staff.Avatar);
	}
}
