/*
 * Rewrites its label on Start and whenever the grid opens or a reputation changes. The label shows
 * the district's name, its first two reputation values and its undecided voter count, each grouped
 * with commas.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// A district's row of the main info grid: both candidates' voters and the undecided, kept up as reputations change.
public class MainInfoGridEntryView : MainInfoGridEntryViewViewBase
{
	[SerializeField]
	private Text label;

	public override void Awake()
	{
		base.Awake();
		GameSignals.OPEN_MAIN_INFO_GRID.AddListener(UpdateDisplay);
		GameSignals.REPUTATION_CHANGED.AddListener(UpdateDisplay);
	}

	public override void Start()
	{
		base.Start();
		// The handler ignores its parameters, so null is passed for this first fill.
		UpdateDisplay(null);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.OPEN_MAIN_INFO_GRID.RemoveListener(UpdateDisplay);
		GameSignals.REPUTATION_CHANGED.RemoveListener(UpdateDisplay);
	}

	private void UpdateDisplay(ISignalParameters parameters)
	{
		// Indexes 0 and 1 rely on the reputation collection holding one entry per candidate in
		// candidate order, as PrepareDistrictsReputation builds it.
		label.text = string.Format("{0}: {1} / {2} / {3}", District.LocalizedName, TextUtils.AsCommaSeparated(District.ReputationCollection[0].Value),
			TextUtils.AsCommaSeparated(District.ReputationCollection[1].Value), TextUtils.AsCommaSeparated(District.UndecidedVoterCount));
	}
}
