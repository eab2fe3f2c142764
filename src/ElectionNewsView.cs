/*
 * Shows the election result panel when ELECTION_COUNT_DONE arrives, building a headline and a
 * figures line from the signal's vote counts and the model's candidate names. Continue hides the
 * panel and dispatches the closing signal and then the moral compass signal.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The papers after the count: who won, by how many votes; going on closes the count and opens the moral compass.
public class ElectionNewsView : ElectionNewsViewViewBase
{
	[SerializeField]
	private GameObject panel;
	[SerializeField]
	private Text headlineLabel;
	[SerializeField]
	private Text figuresLabel;

	public override void Awake()
	{
		base.Awake();
		GameSignals.ELECTION_COUNT_DONE.AddListener(Show);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.ELECTION_COUNT_DONE.RemoveListener(Show);
	}

	private void Show(ISignalParameters parameters)
	{
		int candidate1Votes = (int)parameters.GetParameter("Candidate1Votes");
		int candidate2Votes = (int)parameters.GetParameter("Candidate2Votes");
		CandidatesManagerViewModel candidates = ModelCenter.CandidatesManager;
		string winText = LocalizationCenter.GetTranslation("CandidateWins");
		// For example, 1200 votes against 980 names Candidate1 in the win text; equal counts give
		// the tie text.
		headlineLabel.text = candidate1Votes > candidate2Votes ? string.Format(winText, candidates.Candidate1.Name)
			: candidate2Votes > candidate1Votes ? string.Format(winText, candidates.Candidate2.Name) : LocalizationCenter.GetTranslation("ElectionTie");
		// The figures format gets five values: each name and its count, then total voters, with
		// counts comma-separated.
		figuresLabel.text = string.Format(LocalizationCenter.GetTranslation("ElectionFigures"), candidates.Candidate1.Name, candidate1Votes.AsCommaSeparated(),
			candidates.Candidate2.Name, candidate2Votes.AsCommaSeparated(), ((int)parameters.GetParameter("TotalVoters")).AsCommaSeparated());
		panel.SetActive(true);
	}

	public void Continue()
	{
		panel.SetActive(false);
		GameSignals.CLOSE_ELECTION_PANEL.Dispatch();
		GameSignals.OPEN_MORAL_COMPASS.Dispatch();
	}
}
