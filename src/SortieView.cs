/*
 * Drives the campaign panel, where a staff member spends a budget in a district to gain
 * reputation, steered by one of the district's concerns. Awake wires the budget handler's slider
 * to ExecuteSetBudget. SetStaffRequester stores the requesting token and pushes its staff into the
 * view model. It must run before a district change, because UpdateReputationRow reads the
 * requester. A district change refreshes the icon, reputation, patron, concern displays and
 * budget, then reselects the concern with the largest price reduction. Go needs a positive budget
 * and reputation below the population. On completion the panel closes and the reputation gain and
 * effect appear at the token.
 */
using Common;
using Common.Query;
using Common.Signal;
using System;
using UnityEngine;
using UnityEngine.UI;
using Game;
using Candlelight.UI;

public class SortieView :	SortieViewViewBase
{	
	[SerializeField]
	private Image districtIcon; 
	
	[SerializeField]
	private ThreeBarReputationDisplay reputationDisplay;

	[SerializeField]
	private PatronTab patronTab;

	[SerializeField]
	private HyperText patronEffectLabel;

	[SerializeField]
	private ConcernDisplay[] concernDisplays;

	[SerializeField]
	private StaffActionBudgetHandler budgetHandler;

	[SerializeField]
	private Button goButton;
	
	[SerializeField]
	private Toggle[] concernToggles;

	[SerializeField]
	private Text reputationChangeLabel;
	
	private StaffTokenView staffRequester;
	
	private static readonly IntGameVariable CAMPAIGN_TEXT_COUNT = new IntGameVariable("CampaignTextCount");
	
	public override void Awake()
	{
		base.Awake();
		
		Assertion.AssertNotNull(districtIcon);
		Assertion.AssertNotNull(reputationDisplay);
		Assertion.AssertNotNull(patronTab);
		Assertion.AssertNotNull(patronEffectLabel);
		Assertion.Assert(concernDisplays.Length > 0);
		Assertion.AssertNotNull(budgetHandler);
		Assertion.AssertNotNull(goButton);
		Assertion.AssertNotNull(concernToggles.Length > 1);
		Assertion.AssertNotNull(reputationChangeLabel);
		
		// Slider changes from the handler become budget commands on this view.
		budgetHandler.SetBudgetSetter(delegate(int budget) {
			ExecuteSetBudget(budget);
		});
	}

	public void SetStaffRequester(StaffTokenView staffRequester)
	{
		this.staffRequester = staffRequester;
		Assertion.AssertNotNull(this.staffRequester);

		ExecuteSetStaff(this.staffRequester.Staff);
	}

	public override void BudgetChanged(int value)
	{
		budgetHandler.UpdateView(value);
		// The budget can change before a requester is assigned; the Go button is then refreshed
		// only once one exists.
		if (staffRequester == null)
		{
			return;
		}
		UpdateGoButton(staffRequester.Staff);
	}

	private float valueHolder;
	
	/// <summary>
	/// Bindable float budget; the view model receives it floored, so 249.9 becomes 249.
	/// </summary>
	public float Budget
	{
		get
		{
			return valueHolder;
		}
		set
		{
			valueHolder = value;
			ExecuteSetBudget(Mathf.FloorToInt(valueHolder));
		}
	}

	public override void DistrictChanged(DistrictViewModel district)
	{
		base.DistrictChanged(district);
	
		if (district == null)
		{
			return;
		}

		districtIcon.sprite = SpritePool.ResolveSprite("GetSmallDistrictIconSprite", district.Identifier);;
		
		UpdateReputationRow(district);
		
		UpdatePatronRow(district);

		UpdateConcernDisplays(district);
		
		UpdateBudgetDisplay(Sortie.Staff);

		RetoggleBetterConcern();
	}

	private void UpdateReputationRow(DistrictViewModel district)
	{
		// Index 0 is read as the incumbent's reputation and index 1 as the opponent's.
		int reputationOfIncumbent = district.ReputationCollection[0].Value;
		int reputationOfOpponent = district.ReputationCollection[1].Value;
		
		reputationDisplay.UpdateDisplay(reputationOfIncumbent, reputationOfOpponent, district.Population);

		CandidateViewModel candidate = staffRequester.Staff.ParentCandidate;
	}
	
	private void UpdatePatronRow(DistrictViewModel district)
	{
		PatronViewModel patron = district.FindPatronByType(PatronType.Popularity);
		patronTab.UpdateDisplay(patron, Sortie.Staff.ParentCandidate.Identifier);
		patronEffectLabel.text = PatronUtils.ResolveEffectText(district, PatronType.Popularity, Sortie.Staff.ParentCandidate.Identifier);
	}

	private void UpdateConcernDisplays(DistrictViewModel district)
	{
		// Concern i is drawn with the on state of toggle i, so there must be at least as many
		// displays and toggles as concerns.
		for (int i = 0; i < district.Concerns.Count; i++)
		{
			concernDisplays[i].UpdateDisplay(district.Concerns[i], concernToggles[i].isOn);
		}
	}
	
	/// <summary>
	/// Picks the concern whose controller-computed voter price multiplier reduction is largest. On
	/// a tie the earliest concern is kept, because only a strictly larger value replaces it; e.g.
	/// reductions 0.1 and 0.1 pick concern 0.
	/// </summary>
	private void RetoggleBetterConcern()
	{
		float maxReduction = float.MinValue;
		int maxIndex = int.MinValue;
		
		CandidateViewModel candidate = Sortie.Staff.ParentCandidate;
		DistrictViewModel district = Sortie.District;
		
		for (int i = 0; i < district.Concerns.Count; i++)
		{
			float reduction = SortieController.ComputeVoterPriceMultiplierReduction(district, candidate, district.Concerns[i].Name);
			if (reduction > maxReduction)
			{
				maxReduction = reduction;
				maxIndex = i;
			}
		}

		Retoggle(concernToggles[maxIndex]);
	}
	
	/// <summary>
	/// A Unity Toggle notifies its listeners only when its value changes, so switching it off first
	/// makes them run even if it was already on.
	/// </summary>
	private static void Retoggle(Toggle toggle)
	{
		toggle.isOn = false;
		toggle.isOn = true;
	}
	
	private void UpdateBudgetDisplay(StaffViewModel staff)
	{
		budgetHandler.UpdateBudgetSlider(staff);
		UpdateGoButton(staff);
	}

	private void UpdateGoButton(StaffViewModel staff)
	{
		DistrictViewModel district = Sortie.District;
		ReputationViewModel incumbent = district.FindReputation(staff.ParentCandidate.Identifier);
		
		// Campaigning is blocked once the candidate's reputation reaches the district population,
		// e.g. 1000 of 1000.
		bool repIsNotAlreadyFull = (incumbent.Value < district.Population);
		bool canCampaign = budgetHandler.Budget > 0 && repIsNotAlreadyFull;
		goButton.interactable = canCampaign;
		
		HoverTextDispatcher dispatcher = goButton.GetComponent<HoverTextDispatcher>();
		if (!canCampaign)
		{
			// A missing budget is reported ahead of full reputation when both apply.
			if (budgetHandler.Budget <= 0)
			{
				dispatcher.ExplicitText = LocalizationCenter.GetTranslation("YouNeedToBudget");
			}
			else
			{
				string isFull = LocalizationCenter.GetTranslation("XIsFull");
				string reputation = LocalizationCenter.GetTranslation("Reputation");
				// XIsFull is a format string whose placeholder receives the localized word for
				// reputation.
				dispatcher.ExplicitText = string.Format(isFull, reputation);	
			}
		}
		else
		{
			dispatcher.ExplicitText = "";
		}
	}

	/// <summary>
	/// Only a switch to on selects the concern, but every change redraws the concern displays, so
	/// the deselected one updates as well.
	/// </summary>
	public bool ToggleConcern1 
	{ 
		set 
		{ 
			if (value)
			{
				ExecuteSetConcern(Sortie.District.Concerns[0].Name);	
			}
			UpdateConcernDisplays(Sortie.District);
		} 
	}

	public bool ToggleConcern2 
	{ 
		set 
		{ 
			if (value)
			{
				ExecuteSetConcern(Sortie.District.Concerns[1].Name);
			}
			UpdateConcernDisplays(Sortie.District);
		} 
	}

	public override void MaxReputationChangeChanged(int maxReputationChange)
	{
		// Shows the range, e.g. "+100 to 250", from the stored minimum and the new maximum.
		reputationChangeLabel.text = "+" + TextUtils.AsCommaSeparated(Sortie.MinReputationChange) + " to " + TextUtils.AsCommaSeparated(maxReputationChange);
	}
	
	public override void ExecuteDoSortie()
	{
		// The signals name the action Campaign and bracket the base execute call.
		CoreUtils.DispatchExecutionSignal(GameSignals.BEFORE_ACTION_EXECUTION, "Campaign", Sortie.Staff.ParentCandidate, Sortie.District);
		
		base.ExecuteDoSortie();

		CoreUtils.DispatchExecutionSignal(GameSignals.AFTER_ACTION_EXECUTION, "Campaign", Sortie.Staff.ParentCandidate, Sortie.District);
	}
	
	public override void DoSortieExecuted()
	{
		GameSignals.TOGGLE_OFF_CAMPAIGN.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
		
		ShowResult(Sortie, staffRequester);
	}

	/// <summary>
	/// Public so the result can be shown for a token outside this panel; the localized text
	/// receives the candidate's name in its placeholder.
	/// </summary>
	public static void ShowResult(SortieViewModel sortie, StaffTokenView staffView)
	{
		staffView.Campaign();
		
		Signal signal = GameSignals.SHOW_REPUTATION_RESULT;
		signal.ClearParameters();
		signal.AddParameter("StaffViewModel", staffView.Staff);
		signal.AddParameter("WorldPosition", staffView.WorldPosition);
		signal.AddParameter("District", sortie.District);
		signal.AddParameter("ReputationChange", sortie.ReputationChange);
		signal.AddParameter("AutoRecycle", true);
		int campaignTextVariation = UnityEngine.Random.Range(0, CAMPAIGN_TEXT_COUNT.Value);
		string text = LocalizationCenter.GetTranslation("CampaignText/CampaignText" + campaignTextVariation);
		string candidateName = staffView.Staff.ParentCandidate.Name;
		signal.AddParameter("Text",  string.Format(text, candidateName));
		signal.Dispatch();
		
		Signal effectSignal = GameSignals.PLAY_ONE_SHOT_EFFECT;
		effectSignal.ClearParameters();
		effectSignal.AddParameter("Name", "FabricateSpeech");
		effectSignal.AddParameter("ParentTransform", staffView.WorldTransform);
		effectSignal.Dispatch();
		
		// CAMPAIGN_EXECUTED is dispatched last, after the result and effect signals.
		GameSignals.CAMPAIGN_EXECUTED.Dispatch();
	}
}
