using System.Collections;
using Common.Query;
using Common.Signal;
using UnityEngine;

namespace Game
{
	// The AI-optimization mode's games, back to back: each set up anew by RESET_GAME, counted as soon as its election day comes, its count reported.
	public class AiOptimizationRunner : MonoBehaviour
	{
		[SerializeField]
		private ViewBase modelCenterView;

		private int games;

		private void Awake()
		{
			GameSignals.ELECTION_DAY.AddListener(StartCount);
			GameSignals.AI_OPTIMIZATION_ELECTION_COUNT_DONE.AddListener(Report);
			StartCoroutine(NextGame());
		}

		private void OnDestroy()
		{
			GameSignals.ELECTION_DAY.RemoveListener(StartCount);
			GameSignals.AI_OPTIMIZATION_ELECTION_COUNT_DONE.RemoveListener(Report);
		}

		private void StartCount(ISignalParameters parameters)
		{
			GameSignals.OPEN_ELECTION_PANEL.Dispatch();
		}

		// The count skips the districts' display in this mode, so each candidate's share comes from the election's count manager.
		private void Report(ISignalParameters parameters)
		{
			++games;
			ElectionCountManager count = QuerySystem.Query<ElectionCountManager>("GetElectionCountManager");
			count.ComputeTotalVoters();
			CandidatesManagerViewModel candidates = ((ModelCenterViewModel)modelCenterView.ViewModelObject).CandidatesManager;
			Debug.Log(string.Format("Game {0}: {1} {2:P1}, {3} {4:P1} of {5} voters", games, candidates.Candidate1.Name, count.ResolvePercentage(candidates.Candidate1),
				candidates.Candidate2.Name, count.ResolvePercentage(candidates.Candidate2), parameters.GetParameter("TotalVoters")));
			StartCoroutine(NextGame());
		}

		// A frame later, so the game just counted is done with before the next is set up.
		private IEnumerator NextGame()
		{
			yield return null;
			GameSignals.RESET_GAME.Dispatch();
		}
	}
}
