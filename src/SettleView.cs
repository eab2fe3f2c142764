/*
 * Drives the settle action panel, where a staff member pays to settle scandals held against their
 * own candidate in the chosen district. Setting a district derives the price from the scandal's
 * display count through SettleController, stores it as the budget and shows the scandal.
 * SetBudgetExecuted then updates the price label and the execute button. Execution runs through
 * CoreUtils.RunToldAction. On completion the panel closes and the settled count and an effect are
 * shown at the staff's token.
 */
using Common;
using Common.Query;
using Common.Signal;
using System;
using UnityEngine;
using UnityEngine.UI;
using Game;

public class SettleView :	SettleViewViewBase
{
	[SerializeField]
	private ScandalTokenDisplay scandalDisplay;

	[SerializeField]
	private Text budgetLabel;

	[SerializeField]
	private Button executeButton;

	public override void Awake()
	{
		base.Awake();
		
		Assertion.AssertNotNull(scandalDisplay);
		Assertion.AssertNotNull(budgetLabel);
	}
	
	public override void SetDistrictExecuted()
	{
		// Both district and staff are required, because the scandal is looked up by the staff's
		// candidate.
		if (Settle.District == null || Settle.Staff == null)
		{
			return;
		}

		CandidateViewModel candidate = Settle.Staff.ParentCandidate;
		ScandalViewModel targetScandal = Settle.District.FindScandal(candidate.Identifier);
		// The computed price is pushed into the view model as its budget before the scandal
		// display is updated.
		ExecuteSetBudget(SettleController.CalculateSettlePrice(targetScandal.DisplayCount));
		scandalDisplay.UpdateDisplay(targetScandal);
	}
	
	public override void DoSettleExecuted()
	{
		GameSignals.TOGGLE_OFF_SETTLE.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
		
		DoAfterExecution(Settle);
	}
	
	private static readonly IntGameVariable SETTLE_TEXT_COUNT = new IntGameVariable("SettleTextCount");
	
	public static void DoAfterExecution(SettleViewModel settle)
	{
		IQueryRequest request = QuerySystem.Start("ResolveStaffTokenView");
		request.AddParameter("StaffViewModel", settle.Staff);
		StaffTokenView staffView = QuerySystem.Complete<StaffTokenView>(request);

		staffView.DoGenericAction();
		
		Signal signal = GameSignals.SHOW_SCANDAL_STATUS;
		signal.ClearParameters();
		signal.AddParameter("StaffViewModel", settle.Staff);
		signal.AddParameter("WorldPosition", staffView.WorldPosition);
		signal.AddParameter("Color", GameTheme.ResolveThemeColor(settle.Staff.ParentCandidate));
		// The count shown is the number of scandals the action actually settled.
		signal.AddParameter("Count", settle.ScandalsSettled);
		signal.AddParameter("StatusText", LocalizationCenter.GetTranslation("SettleStatus"));
		int settleTextVariation = UnityEngine.Random.Range(0, SETTLE_TEXT_COUNT.Value);
		string text = LocalizationCenter.GetTranslation("SettleText/SettleText" + settleTextVariation);
		signal.AddParameter("ActionText", text);
		signal.Dispatch();
		
		Signal effectSignal = GameSignals.PLAY_ONE_SHOT_EFFECT;
		effectSignal.ClearParameters();
		effectSignal.AddParameter("Name", "SettleBills");
		effectSignal.AddParameter("ParentTransform", staffView.WorldTransform);
		effectSignal.Dispatch();
	}

	public override void SetBudgetExecuted()
	{
		// The funds icon is appended as hypertext markup after the comma-separated amount, e.g.
		// 12,000 followed by the icon.
		budgetLabel.text = TextUtils.AsCommaSeparated(Settle.Budget) + " <a name=\"Funds\"><quad class=\"funds\"></a>";
		
		CandidateViewModel candidate = Settle.Staff.ParentCandidate;
		// A zero budget, meaning nothing to settle, keeps the button disabled even though it is
		// affordable.
		executeButton.interactable = Settle.Budget > 0 && candidate.CanAfford(Settle.Budget);
	}

	public override void ExecuteDoSettle()
	{
		CoreUtils.RunToldAction("Settle", Settle.Staff, Settle.District, base.ExecuteDoSettle);
	}
}
