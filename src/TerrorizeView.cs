/*
 * Drives the threaten action panel, where a staff member threatens an opponent's staff in the
 * district for one to five days. Setting a district points the opponent staff selection at the
 * candidate and district, then recomputes the budget. Each step of the day buttons re-resolves the
 * budget from TerrorizeController and rechecks affordability. Execution copies the selected target
 * and the day count into the view model, then runs the action through CoreUtils.RunToldAction. On
 * completion the panel closes, the actor token is animated, and a status popup appears at the
 * target's token.
 */
using Common;
using Common.Query;
using Common.Signal;
using System;
using UnityEngine;
using UnityEngine.UI;
using Game;

public class TerrorizeView :	TerrorizeViewViewBase
{
	[SerializeField]
	private OpponentStaffSelectionHandler staffSelectionHandler;

	[SerializeField]
	private Text numberOfTurnsLabel;
	
	[SerializeField]
	private Text budgetLabel;
	
	[SerializeField]
	private Button executeButton;
	
	/// <summary>
	/// Number of days chosen; IncreaseBudget and DecreaseBudget keep it between 1 and 5, and every
	/// budget recompute reuses it.
	/// </summary>
	private int currentNumberOfTurns = 1;
	
	private static readonly IntGameVariable THREATEN_TEXT_COUNT = new IntGameVariable("ThreatenTextCount");
	
	public override void Awake()
	{
		base.Awake();
		
		Assertion.AssertNotNull(staffSelectionHandler);
		Assertion.AssertNotNull(numberOfTurnsLabel);
		Assertion.AssertNotNull(budgetLabel);
		Assertion.AssertNotNull(executeButton);
	}
	
	public override void SetDistrictExecuted()
	{
		staffSelectionHandler.ChangePerspective(Terrorize.Staff.ParentCandidate, Terrorize.District.Identifier);
		UpdateBudgetRow();
	}
	
	public override void BudgetChanged(int value)
	{
		budgetLabel.text = TextUtils.AsCommaSeparated(value) + " <a name=\"Funds\"><quad class=\"funds\"></a>";
		// The label always uses " Day", e.g. "3 Day".
		numberOfTurnsLabel.text = currentNumberOfTurns + " Day";
	}
	
	/// <summary>
	/// Steps the day count up, which raises the budget; at 5 it does nothing.
	/// </summary>
	public void IncreaseBudget()
	{
		if (currentNumberOfTurns >= 5)
		{
			return;
		}
		currentNumberOfTurns++;
		UpdateBudgetRow();
	}
	
	public void DecreaseBudget()
	{
		if (currentNumberOfTurns <= 1)
		{
			return;
		}
		currentNumberOfTurns--;
		UpdateBudgetRow();
	}
		
	private void UpdateBudgetRow()
	{
		Terrorize.Budget = TerrorizeController.ResolveBudget(Terrorize, currentNumberOfTurns);
		// Execute needs an affordable budget and at least one opponent staff to target.
		executeButton.interactable = (Terrorize.Staff.ParentCandidate.CanAfford(Terrorize.Budget) && (staffSelectionHandler.OpponentStaffCount > 0));
	}
	
	public override void ExecuteDoTerrorize()
	{
		StaffViewModel selectedStaff = staffSelectionHandler.SelectedStaff;
		// The target and day count are written before the base execute runs, so the action uses
		// the panel's current choice.
		Assertion.AssertNotNull(selectedStaff);
		ExecuteSetTargetStaff(selectedStaff);
		ExecuteSetNumberOfTurns(currentNumberOfTurns);
		CoreUtils.RunToldAction("Threaten", Terrorize.Staff, Terrorize.District, base.ExecuteDoTerrorize);
	}
	
	public override void DoTerrorizeExecuted()
	{
		GameSignals.TOGGLE_OFF_TERRORIZE.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
		
		DoAfterExecution(Terrorize);
	}
	
	public static void DoAfterExecution(TerrorizeViewModel terrorize)
	{
		IQueryRequest request = QuerySystem.Start("ResolveStaffTokenView");
		request.AddParameter("StaffViewModel", terrorize.Staff);
		StaffTokenView staffView = QuerySystem.Complete<StaffTokenView>(request);
		
		staffView.Terrorize();
		
		Signal effectSignal = GameSignals.PLAY_ONE_SHOT_EFFECT;
		effectSignal.ClearParameters();
		effectSignal.AddParameter("Name", "ThreatenSkulls");
		effectSignal.AddParameter("ParentTransform", staffView.WorldTransform);
		effectSignal.Dispatch();
		
		ShowTargetStaffStatusResult(terrorize.Staff, terrorize.TargetStaff);
	}
	
	/// <summary>
	/// The target's own token is resolved by query for the popup position, while the avatars come
	/// from both staff view models.
	/// </summary>
	private static void ShowTargetStaffStatusResult(StaffViewModel actor, StaffViewModel target)
	{
		Signal statusSignal = GameSignals.SHOW_TARGETTED_STAFF_STATUS;
		statusSignal.ClearParameters();

		IQueryRequest request = QuerySystem.Start("ResolveStaffTokenView");
		request.AddParameter("StaffViewModel", target);
		StaffTokenView targetStaffView = QuerySystem.Complete<StaffTokenView>(request);
		statusSignal.AddParameter("WorldPosition", targetStaffView.WorldPosition);

		statusSignal.AddParameter("ActorAvatar", actor.CharacterAvatar);
		
		int threatenTextVariation = UnityEngine.Random.Range(0, THREATEN_TEXT_COUNT.Value);
		string text = LocalizationCenter.GetTranslation("ThreatenText/ThreatenText" + threatenTextVariation);
		statusSignal.AddParameter("ActionText", text);
		
		statusSignal.AddParameter("TargetAvatar", target.CharacterAvatar);
		
		statusSignal.AddParameter("StatusText", LocalizationCenter.GetTranslation("ScaredStiff"));

		statusSignal.Dispatch();
	}
}
