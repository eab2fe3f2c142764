/*
 * Drives the raise-funds action panel and what follows it. When a district is set, the panel fills
 * the district icon, reputation bars, funds patron tab and effect text, the expected-funds label
 * and the funds bar. It enables Go only while the staff's candidate has funds left to raise there.
 * Executing wraps the base action in before/after execution signals. On completion the panel
 * closes, the staff token view is looked up through the query system, and the result and effect
 * signals are dispatched. Static helpers build the expected-funds text and map an amount to a
 * funds level and overlay effect.
 */
using Common;
using Common.Query;
using Common.Signal;
using Common.Utils;
using Game;
using Candlelight.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

public class RaiseFundsView :	RaiseFundsViewViewBase
{
	/// <summary>
	/// Width of one funds level in ResolveFundsLevel; amounts round up to the next multiple of
	/// this.
	/// </summary>
	private const int VALUE_PER_LEVEL = 5000;
	
	[SerializeField]
	private DistrictSmallIconDisplay districtIcon;

	[SerializeField]
	private ThreeBarReputationDisplay reputationDisplay;

	[SerializeField]
	private PatronTab patronTab;

	[SerializeField]
	private HyperText patronEffectLabel;

	[SerializeField]
	private FundsBarDisplay fundsBarDisplay;
	
	[SerializeField]
	private Text expectedFundsLabel;

	[SerializeField]
	private Button goButton; 
	
	public override void Awake()
	{
		base.Awake();
		
		Assertion.AssertNotNull(districtIcon);
		Assertion.AssertNotNull(reputationDisplay);
		Assertion.AssertNotNull(patronTab);
		Assertion.AssertNotNull(fundsBarDisplay);
		Assertion.AssertNotNull(patronEffectLabel);
		Assertion.AssertNotNull(expectedFundsLabel);
		Assertion.AssertNotNull(goButton);
	}
	
	public override void SetDistrictExecuted()
	{
		base.SetDistrictExecuted();
		
		// A district change can arrive with no district; the panel then keeps its previous
		// contents.
		if (RaiseFunds.District == null)
		{
			return;
		}
		
		DistrictViewModel district = RaiseFunds.District;
		districtIcon.UpdateDisplay(district.Identifier);
		
		PatronViewModel patron = district.FindPatronByType(PatronType.Funds);
		reputationDisplay.UpdateDisplay(district);
		
		patronTab.UpdateDisplay(patron, RaiseFunds.Staff.ParentCandidate.Identifier);
		patronEffectLabel.text = PatronUtils.ResolveEffectText(RaiseFunds.District, PatronType.Funds, RaiseFunds.Staff.ParentCandidate.Identifier);

		expectedFundsLabel.text = TextUtils.AsSignedText(RaiseFunds.ExpectedFundsRaised);
		
		int funds = RaiseFundsController.ResolveFundsAvailable(district, RaiseFunds.Staff.ParentCandidate);
		int limit = RaiseFundsController.ResolveFundsLimit(district, RaiseFunds.Staff.ParentCandidate);
		fundsBarDisplay.UpdateDisplay(funds, limit);
		// Go stays disabled when no funds are available, e.g. funds 0 against a limit of 10000.
		bool hasAvailableFunds = funds > 0;
		UpdateGoButton(hasAvailableFunds);
	}

	private void UpdateGoButton(bool hasAvailableFunds)
	{
		goButton.interactable = hasAvailableFunds;
	}
	
	public static string ResolveExpectedFundsText(DistrictViewModel district, CandidateViewModel candidate, StaffViewModel staff = null)
	{
		ReputationViewModel reputation = district.FindReputation(candidate.Identifier);
		PatronViewModel patron = district.FindPatronByType(PatronType.Funds);
		// The relationship comes from the district's Funds patron for this candidate; it and the
		// reputation value both feed ComputeExpectedFunds.
		RelationshipViewModel relationship = patron.FindRelationship(candidate.Identifier);
		
		// The raise-funds result bonus rate is the candidate's total plus, when a staff member is
		// given, that staff's total; e.g. 0.1 and 0.05 give 0.15.
		float bonus = CandidateBonusController.GetTotalBonusRate(candidate.Bonuses, CandidateBonusType.RAISE_FUNDS_RESULT);
		if (staff != null)
		{
			bonus += CandidateBonusController.GetTotalBonusRate(staff.Bonuses, CandidateBonusType.RAISE_FUNDS_RESULT);
		}
		
		FundsViewModel funds = district.FindFunds(candidate.Identifier);
		
		int result = RaiseFundsController.ComputeExpectedFunds(funds, reputation.Value, relationship.Value, bonus);
		int available = funds.Available;
		
		return TextUtils.AsSignedText(result);
	}
	
	/// <summary>
	/// Overlay effect indexed by funds level: levels 0 and 1 give +2, then the effect drops by one
	/// every two levels, down to -2 at levels 8 and 9.
	/// </summary>
	private static readonly int[] FUNDS_OVERLAY_EFFECT_PER_LEVEL = new[] { 2, 2, 1, 1, 0, 0, -1, -1, -2, -2 };
	
	public static int ResolveFundsEffect(int value)
	{
		int fundsLevel = ResolveFundsLevel(value);
		return FUNDS_OVERLAY_EFFECT_PER_LEVEL[fundsLevel];
	}
	
	/// <summary>
	/// Rounds up to whole levels: 5000 gives 1, 5001 gives 2, and 12000 gives 3 (quotient 2,
	/// remainder 2000). Zero maps to level 1. A negative amount truncates toward zero, so -3000
	/// gives 0.
	/// </summary>
	public static int ResolveFundsLevel(int value)
	{
		if (value == 0)
		{
			return 1;
		}
		int result = value / VALUE_PER_LEVEL;
		int remainder = value % VALUE_PER_LEVEL;
		if (remainder > 0)
		{
			return result + 1;
		}
		return result;
	}
	
	/// <summary>
	/// Number of localized raise-funds flavour texts; keys run from RaiseFundsText0 to one below
	/// this value.
	/// </summary>
	private static readonly IntGameVariable RAISE_FUNDS_TEXT_COUNT = new IntGameVariable("RaiseFundsTextCount");
	
	public override void ExecuteDoRaiseFunds()
	{
		// The before and after signals bracket the base call, so listeners see the action's state
		// on both sides of it.
		CoreUtils.DispatchExecutionSignal(GameSignals.BEFORE_ACTION_EXECUTION, "RaiseFunds", RaiseFunds.Staff.ParentCandidate, RaiseFunds.District);
		
		base.ExecuteDoRaiseFunds();

		CoreUtils.DispatchExecutionSignal(GameSignals.AFTER_ACTION_EXECUTION, "RaiseFunds", RaiseFunds.Staff.ParentCandidate, RaiseFunds.District);
	}
	
	public override void DoRaiseFundsExecuted()
	{
		GameSignals.TOGGLE_OFF_RAISE_FUNDS.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
		
		// The staff token view is resolved by query from the staff view model rather than held by
		// this panel.
		IQueryRequest request = QuerySystem.Start("ResolveStaffTokenView");
		request.AddParameter("StaffViewModel", RaiseFunds.Staff);
		StaffTokenView staffView = QuerySystem.Complete<StaffTokenView>(request);
		
		DoAfterRaiseExecution(RaiseFunds, staffView);
	}
	
	public static void DoAfterRaiseExecution(RaiseFundsViewModel raiseFunds, StaffTokenView staffView)
	{
		// The token animation runs first, then the floating result text, then the bill effect
		// parented to the token.
		staffView.RaiseFunds();
		
		Signal signal = GameSignals.SHOW_FUNDS_RESULT;
		// The signal object is shared through GameSignals, so parameters from an earlier dispatch
		// are cleared before new ones are added.
		signal.ClearParameters();
		signal.AddParameter("StaffViewModel", staffView.Staff);
		signal.AddParameter("WorldPosition", staffView.WorldPosition);
		signal.AddParameter("Amount", raiseFunds.ExpectedFundsRaised);
		// Random.Range with int bounds excludes the upper bound, so a count of 4 picks variant 0
		// to 3.
		int raiseFundsTextVariation = UnityEngine.Random.Range(0, RAISE_FUNDS_TEXT_COUNT.Value);
		string text = LocalizationCenter.GetTranslation("RaiseFundsText/RaiseFundsText" + raiseFundsTextVariation);
		signal.AddParameter("Text", text);
		signal.Dispatch();
		
		Signal effectSignal = GameSignals.PLAY_ONE_SHOT_EFFECT;
		effectSignal.ClearParameters();
		effectSignal.AddParameter("Name", "RaiseFundsBills");
		effectSignal.AddParameter("ParentTransform", staffView.WorldTransform);
		effectSignal.Dispatch();
	}
}
