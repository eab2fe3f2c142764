/*
 * Relays two game signals to the overall reputation display: finishing game setup triggers a
 * direct refresh, and each reputation change triggers the rate-based refresh. Listeners are added
 * in Awake and removed in OnDestroy, so a destroyed handler is no longer called.
 */
using UnityEngine;

using Common.Query;
using Common.Signal;

namespace Game
{
	class MainHudReputationHandler : MonoBehaviour
	{
		[SerializeField]
		private OverallReputationDisplay overallReputationDisplay;

		void Awake()
		{
			Assertion.AssertNotNull(overallReputationDisplay);

			GameSignals.GAME_SETUP_FINISHED.AddListener(UpdateDisplay);
			GameSignals.REPUTATION_CHANGED.AddListener(UpdateDisplayByRate);
		}

		void OnDestroy()
		{
			GameSignals.GAME_SETUP_FINISHED.RemoveListener(UpdateDisplay);
			GameSignals.REPUTATION_CHANGED.RemoveListener(UpdateDisplayByRate);
		}

		private void UpdateDisplay(ISignalParameters parameters)
		{
			overallReputationDisplay.UpdateDisplay();
		}

		private void UpdateDisplayByRate(ISignalParameters parameters)
		{
			overallReputationDisplay.UpdateDisplayByRate();
		}
	}
}
