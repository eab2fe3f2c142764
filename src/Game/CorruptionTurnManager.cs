using UnityEngine;
using Common;
using Common.Signal;
using Common.Query;

namespace Game
{
	class CorruptionTurnManager : MonoBehaviour
	{
		[SerializeField] private CandidatesManagerView candidatesManager;

		public const float CLEAN_CORRUPTION_RATE = 0.33f;
		public const float PRAGMATIC_CORRUPTION_RATE = 0.66f;
		public const float CORRUPT_CORRUPTION_RATE = 1.0f;

		private CorruptionState currentCorruptionState = CorruptionState.Clean;

		private enum CorruptionState
		{
			Clean, Pragmatic, Corrupt
		}

		void Awake()
		{
			GameSignals.END_DAY_TRANSITION.AddListener(ProcessCorruptionMetric);
		}

		void OnDestroy()
		{
			GameSignals.END_DAY_TRANSITION.RemoveListener(ProcessCorruptionMetric);
		}

		private void ProcessCorruptionMetric(ISignalParameters parameters)
		{
			// Candidate1 is the candidate whose points are tracked here.
			int playerCP = candidatesManager.CandidatesManager.Candidate1.CorruptionPoints;

			Signal signal = GameSignals.CORRUPTION_CHANGED;
			signal.ClearParameters();
			signal.AddParameter("Value", playerCP);
			signal.Dispatch();

			float currentCorruptionMetric = CandidateController.CandidateCorruptionValue(playerCP);

			if (currentCorruptionMetric >= 0f && currentCorruptionMetric <= CLEAN_CORRUPTION_RATE)
			{
				ChangeCorruptionState(CorruptionState.Clean);
			}
			else if (currentCorruptionMetric > CLEAN_CORRUPTION_RATE && currentCorruptionMetric <= PRAGMATIC_CORRUPTION_RATE)
			{
				ChangeCorruptionState(CorruptionState.Pragmatic);
			}
			else
			{
				ChangeCorruptionState(CorruptionState.Corrupt);
			}
		}

		private void ChangeCorruptionState(CorruptionState state)
		{
			// An unchanged state returns early, so repeated days in the same band do not restart
			// the music.
			if (currentCorruptionState == state)
				return;

			currentCorruptionState = state;

			switch (state)
			{
				case CorruptionState.Clean:
					GameSignals.CHANGE_MUSIC_CLEAN.Dispatch();
					break;
				case CorruptionState.Pragmatic:
					GameSignals.CHANGE_MUSIC_PRAGMATIC.Dispatch();
					break;
				case CorruptionState.Corrupt:
					GameSignals.CHANGE_MUSIC_CORRUPT.Dispatch();
					break;
			}
		}
	}

}
