/*
 * Fills the panel from the selection manager's selected district each time the show-info command
 * completes, then activates it. Closing deactivates it and runs the clear-selection command, so a
 * closed panel leaves no district selected. The patron and scandal lines put candidate 1's figure
 * before candidate 2's, while the funds display shows only the current candidate's amount. The
 * setup listener is added in Awake and removed in OnDestroy, so a destroyed panel is no longer
 * called.
 */
using Common;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The selected district's figures: its voters, each patron's leaning, the current candidate's funds there, both candidates' scandals and the undecided voters' factors the current candidate leads in.
public class DistrictInfoPanelView : DistrictInfoPanelViewViewBase
{
	[SerializeField]
	private GameObject panel;

	[SerializeField]
	private Text nameLabel;

	[SerializeField]
	private ThreeBarReputationDisplay reputationDisplay;

	[SerializeField]
	private Text patronsLabel;

	[SerializeField]
	private FundsDisplay fundsDisplay;

	[SerializeField]
	private Text scandalsLabel;

	[SerializeField]
	private UndecidedFactorsDisplay undecidedFactorsDisplay;

	public override void Awake()
	{
		base.Awake();
		GameSignals.BEGIN_SETUP.AddListener(OnBeginSetup);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.BEGIN_SETUP.RemoveListener(OnBeginSetup);
	}

	// A new game starts with no district selected.
	private void OnBeginSetup(Common.Signal.ISignalParameters parameters)
	{
		Close();
	}

	public override void ShowDistrictInfoExecuted()
	{
		DistrictViewModel district = DistrictSelectionManager.SelectedDistrict;
		CandidatesManagerViewModel candidates = DistrictSelectionManager.ModelCenter.CandidatesManager;
		string candidate1 = candidates.Candidate1.Identifier;
		string candidate2 = candidates.Candidate2.Identifier;
		nameLabel.text = district.LocalizedName;
		reputationDisplay.UpdateDisplay(district);
		System.Text.StringBuilder patrons = new System.Text.StringBuilder();
		foreach (PatronViewModel patron in district.Patrons)
		{
			// Each patron adds its type and its relationship values for candidate 1 and candidate
			// 2; values 3 and -1 give "<type> 3/-1 ", and the last trailing space is trimmed
			// below.
			patrons.AppendFormat("{0} {1}/{2} ", patron.Type, patron.FindRelationship(candidate1).Value, patron.FindRelationship(candidate2).Value);
		}
		patronsLabel.text = patrons.ToString().Trim();
		fundsDisplay.UpdateDisplay(district.FindFunds(candidates.CurrentCandidate.Identifier).Available);
		scandalsLabel.text = district.FindScandal(candidate1).DisplayCount + " / " + district.FindScandal(candidate2).DisplayCount;
		undecidedFactorsDisplay.UpdateDisplay(district);
		panel.Activate();
	}

	public void Close()
	{
		panel.Deactivate();
		ExecuteClearSelectedDistrict();
	}
}
