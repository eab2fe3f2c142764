/*
 * Drives the report action panel, which targets scandals held by the opponent of the staff's
 * candidate in the chosen district. The panel learns its requesting staff token from the
 * OPEN_REPORT_ACTION_PANEL signal, which is listened to from Awake until OnDestroy. Setting a
 * district refreshes the icon, reputation bars, scandal row, cost and expected reputation change.
 * Go is enabled only when the opponent has unchecked scandals and the candidate can afford the
 * budget. Execution goes through CoreUtils.RunToldAction. On completion the panel closes and the
 * stored requester plays its report animation and dispatches the result, effect and
 * PEOPLE_POWER_EXECUTED signals.
 */
using Common;
using Common.Query;
using Common.Signal;
using Game;
using System;
using UnityEngine;
using UnityEngine.UI;

public class ReportView :	ReportViewViewBase
{
	/// <summary>
	/// Hover text id shown on the Go button when the opponent has no unchecked scandal.
	/// </summary>
	private const string NO_ACTIVE_SCANDAL = "NoActiveScandal";
	
	[SerializeField]
	private DistrictSmallIconDisplay districtIcon;
	
	[SerializeField]
	private ThreeBarReputationDisplay reputationDisplay;

	[SerializeField]
	private WobbleScale wobbleScandal;

	[SerializeField]
	private Text scandalCount;

	[SerializeField]
	private Image scandalBackground;
	
	[SerializeField]
	private Image scandalCountBackground;
	
	[SerializeField]
	private Text costLabel; 
	
	[SerializeField]
	private Text reputationResult; 
	
	[SerializeField]
	private Button goButton;
	
	[SerializeField]
	private HoverTextDispatcher goButtonHoverText;
	
	public override void Awake()
	{
		base.Awake();
		
		Assertion.AssertNotNull(districtIcon);
		Assertion.AssertNotNull(reputationDisplay);
		Assertion.AssertNotNull(wobbleScandal);
		Assertion.AssertNotNull(scandalCount);
		Assertion.AssertNotNull(scandalBackground);
		Assertion.AssertNotNull(scandalCountBackground);
		Assertion.AssertNotNull(costLabel);
		Assertion.AssertNotNull(reputationResult);
		Assertion.AssertNotNull(goButton);
		Assertion.AssertNotNull(goButtonHoverText);
		
		GameSignals.OPEN_REPORT_ACTION_PANEL.AddListener(Open);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		
		GameSignals.OPEN_REPORT_ACTION_PANEL.RemoveListener(Open);
	}
	
	public override void SetDistrictExecuted()
	{
		base.SetDistrictExecuted();
		
		UpdateDisplay();
	}
	
	private void Open(ISignalParameters parameters)
	{
		// The signal is expected to carry the requesting token under this key; the cast throws if
		// the parameter holds another type.
		StaffTokenView staffRequester = (StaffTokenView)parameters.GetParameter("StaffTokenViewRequester");
		SetStaffRequester(staffRequester);
	}

	/// <summary>
	/// Token of the staff that opened the panel; DoReportExecuted passes it to the result display,
	/// so it must be set before a report completes.
	/// </summary>
	private StaffTokenView staffRequester;
	
	public void SetStaffRequester(StaffTokenView staffRequester)
	{
		this.staffRequester = staffRequester;
		Assertion.AssertNotNull(this.staffRequester);
	}
	
	private void UpdateDisplay()
	{
		if (Report.District == null)
		{
			return;
		}

		districtIcon.UpdateDisplay(Report.District);
		reputationDisplay.UpdateDisplay(Report.District);

		CandidateViewModel candidate = Report.Staff.ParentCandidate;
		// Scandals are looked up by the opponent's identifier, not by the acting candidate's.
		ScandalViewModel targetScandal = Report.District.FindScandal(candidate.Opponent.Identifier);
		UpdateGoButton(targetScandal);
		UpdateScandalRow(targetScandal);
		
		costLabel.text = ReportController.ResolveCostText();
		
		int change = ReportController.ResolveReputationEffect(Report.Staff, Report.District);
		// The shown number is the negation of the controller's effect, e.g. an effect of 3
		// displays -3.
		reputationResult.text = (0 - change).ToString();
	}
	
	public override void DoReportExecuted()
	{
		base.DoReportExecuted();

		GameSignals.TOGGLE_OFF_REPORT.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
		
		DoAfterExecution(Report, staffRequester);
	}

	/// <summary>
	/// Row colours: a red background with a green count badge while unchecked scandals exist,
	/// otherwise grey for both.
	/// </summary>
	private static Color32 GREEN = new Color32(0, 173, 0, 255);
	private static Color32 RED = new Color32(241, 59, 47, 255);
	private static Color32 GREY = new Color32(105, 105, 105, 255);
	
	private void UpdateScandalRow(ScandalViewModel scandal)
	{
		bool hasUncheckedScandal = scandal.UncheckedCount > 0;
		
		scandalBackground.color = hasUncheckedScandal ? RED : GREY;
		scandalCountBackground.color = hasUncheckedScandal ? GREEN : GREY;
		
		if (hasUncheckedScandal)
		{
			// The wobble plays only while there is something to report and is stopped otherwise,
			// so it does not keep running once the scandals are checked.
			wobbleScandal.Play();
		}
		else
		{
			wobbleScandal.Stop();
		}
		
		// The count shows DisplayCount, which is a separate value from the UncheckedCount used for
		// the colours.
		scandalCount.text = scandal.DisplayCount.ToString();
	}
	
	private void UpdateGoButton(ScandalViewModel scandal)
	{
		bool hasUncheckedScandal = scandal.UncheckedCount > 0;
		goButton.interactable = hasUncheckedScandal && Report.Staff.ParentCandidate.CanAfford(Report.Budget);
		// An empty id clears the hover text, so when a scandal exists but the budget is
		// unaffordable, the button is disabled with no hover reason.
		goButtonHoverText.TextId = hasUncheckedScandal ? string.Empty : NO_ACTIVE_SCANDAL;
	}
	
	private static readonly Vector3 EFFECT_OFFSET = new Vector3(0f, 0.1f, 0f);
	private static readonly IntGameVariable REPORT_TEXT_COUNT = new IntGameVariable("ReportTextCount");
	
	/// <summary>
	/// Runs the aftermath without a panel requester by resolving the staff token from the report's
	/// staff through a query.
	/// </summary>
	public static void DoAfterExecution(ReportViewModel report)
	{
		IQueryRequest request = QuerySystem.Start("ResolveStaffTokenView");
		request.AddParameter("StaffViewModel", report.Staff);
		StaffTokenView staffView = QuerySystem.Complete<StaffTokenView>(request);
		
		DoAfterExecution(report, staffView);
	}
	
	private static void DoAfterExecution(ReportViewModel report, StaffTokenView staffRequester)
	{
		staffRequester.Report();
		
		Signal signal = GameSignals.SHOW_REPUTATION_RESULT;
		signal.ClearParameters();
		signal.AddParameter("StaffViewModel", staffRequester.Staff);
		signal.AddParameter("WorldPosition", staffRequester.WorldPosition);
		signal.AddParameter("District", report.District);
		// The reputation change is sent negated, matching the value the panel displayed.
		signal.AddParameter("ReputationChange", -report.ReputationChange);
		signal.AddParameter("AutoRecycle", true);
		int reportTextVariation = UnityEngine.Random.Range(0, REPORT_TEXT_COUNT.Value);
		string text = LocalizationCenter.GetTranslation("ReportText/ReportText" + reportTextVariation);
		signal.AddParameter("Text", text);
		signal.Dispatch();
		
		Signal effectSignal = GameSignals.PLAY_ONE_SHOT_EFFECT;
		effectSignal.ClearParameters();
		effectSignal.AddParameter("Name", "ReportFlash");
		effectSignal.AddParameter("ParentTransform", staffRequester.WorldTransform);
		// EFFECT_OFFSET raises the flash slightly above the token.
		effectSignal.AddParameter("Offset", EFFECT_OFFSET);
		effectSignal.Dispatch();
		
		GameSignals.PEOPLE_POWER_EXECUTED.Dispatch();
	}

	public override void ExecuteDoReport()
	{
		// The base execute is handed to RunToldAction under the name Report instead of being
		// called directly.
		CoreUtils.RunToldAction("Report", Report.Staff, Report.District, base.ExecuteDoReport);
	}
}
