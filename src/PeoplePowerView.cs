/*
 * Drives the people power panel. Choosing a district sets logistics to one. The two buttons step
 * logistics between one and the candidate's command points, and each change relabels the points
 * and the voter range and decides whether Go can be pressed. Go runs the action through
 * CoreUtils.RunToldAction. Once the action has run, the panel closes, the actions panel opens, the
 * staff token plays its action, and a reputation result signal carries the voters won.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The people power panel: the command points spent, the voters they may bring out, and those who came.
public class PeoplePowerView : PeoplePowerViewViewBase
{
	[SerializeField]
	private Text logisticsLabel;

	[SerializeField]
	private Text effectLabel;

	[SerializeField]
	private Button goButton;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(logisticsLabel);
		Assertion.AssertNotNull(effectLabel);
		Assertion.AssertNotNull(goButton);
	}

	public override void SetDistrictExecuted()
	{
		if (PeoplePower.District != null)
		{
			// No point is set until a district is chosen.
			ExecuteSetLogistics(1);
		}
	}

	public void IncreaseLogistics()
	{
		// The upper bound is the candidate's command points but never below 1. With 0 points
		// logistics stays at 1, and Go stays disabled because 1 exceeds 0.
		ExecuteSetLogistics(System.Math.Min(PeoplePower.Logistics + 1, System.Math.Max(1, PeoplePower.Staff.ParentCandidate.CommandPoints)));
	}

	public void DecreaseLogistics()
	{
		// Logistics never falls below 1, so the voter range never drops to zero.
		ExecuteSetLogistics(System.Math.Max(1, PeoplePower.Logistics - 1));
	}

	public override void LogisticsChanged(int value)
	{
		logisticsLabel.text = value.ToString();
		effectLabel.text = PeoplePower.MinReputationChange + " - " + PeoplePower.MaxReputationChange;
		// The null check keeps Go off while no staff is set.
		goButton.interactable = PeoplePower.Staff != null && value > 0 && value <= PeoplePower.Staff.ParentCandidate.CommandPoints;
	}

	public override void DoPeoplePowerExecuted()
	{
		GameSignals.TOGGLE_OFF_PEOPLE_POWER.Dispatch();
		GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
		StaffTokenView staffView = ExpelView.ResolveStaffToken(PeoplePower.Staff);
		staffView.DoGenericAction();
		Signal signal = GameSignals.SHOW_REPUTATION_RESULT;
		// The signal is shared, so its old parameters are cleared first and none from an earlier
		// dispatch go along.
		signal.ClearParameters();
		signal.AddParameter("StaffViewModel", PeoplePower.Staff);
		signal.AddParameter("WorldPosition", staffView.WorldPosition);
		signal.AddParameter("District", PeoplePower.District);
		signal.AddParameter("ReputationChange", PeoplePower.ReputationChange);
		signal.AddParameter("AutoRecycle", true);
		signal.AddParameter("Text", LocalizationCenter.GetTranslation("PeoplePowerText"));
		signal.Dispatch();
	}

	public override void ExecuteDoPeoplePower()
	{
		CoreUtils.RunToldAction("PeoplePower", PeoplePower.Staff, PeoplePower.District, base.ExecuteDoPeoplePower);
	}
}
