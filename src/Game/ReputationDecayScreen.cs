/*
 * Spawns pooled three-bar result displays at world positions when SHOW_THREE_BAR_REPUTATION_RESULT
 * arrives, and clears them when CLOSE_REPUTATION_DECAY_SCREEN arrives. Displays without
 * AutoRecycle are kept in a list so that Close can recycle them together, after which it
 * dispatches CLEAR_REPUTATION_DECAY_ITEMS. Both listeners are registered through the signal
 * integrity handler.
 */
using UnityEngine;

using Common;
using Common.Fsm;
using Common.Signal;

namespace Game
{
	class ReputationDecayScreen : MonoBehaviour
	{
		private const string THREE_BAR_REPUTATION_RESULT_PREFAB = "ThreeBarReputationResultDisplay";

		[SerializeField]
		private GameObject root;
		[SerializeField]
		private PrefabManager pool;
		[SerializeField]
		private SignalIntegrityHandler signalIntegrity;
		
		private Common.Utils.SimpleList<ThreeBarReputationResultDisplay> activeThreeBarReputationDisplays;

		void Awake()
		{
			Assertion.AssertNotNull(root);
			Assertion.AssertNotNull(signalIntegrity);

			activeThreeBarReputationDisplays = new Common.Utils.SimpleList<ThreeBarReputationResultDisplay>();
			
			// The screen root starts deactivated.
			Hide();
			
			signalIntegrity.Add(GameSignals.CLOSE_REPUTATION_DECAY_SCREEN, Close);
			signalIntegrity.Add(GameSignals.SHOW_THREE_BAR_REPUTATION_RESULT, ShowThreeBarReputationResult);
		}

		void Hide()
		{
			root.Deactivate();
		}

		void Close(ISignalParameters parameters)
		{
			RecycleAllThreeBarReputationResult();
			
			GameSignals.CLEAR_REPUTATION_DECAY_ITEMS.Dispatch();
		}
		
		private void ShowThreeBarReputationResult(ISignalParameters parameters)
		{
			// Each parameter is cast directly, so the signal must carry WorldPosition, District,
			// AutoRecycle and both candidates' previous and current reputations, each with exactly
			// these types.
			Vector3 position = (Vector3)parameters.GetParameter("WorldPosition");
			DistrictViewModel district = (DistrictViewModel)parameters.GetParameter("District");
			
			bool autoRecycle = (bool)parameters.GetParameter("AutoRecycle");

			GameObject threeBarReputationResultDisplayObject = pool.Request(THREE_BAR_REPUTATION_RESULT_PREFAB);
			
			threeBarReputationResultDisplayObject.transform.position = position;
			
			ThreeBarReputationResultDisplay threeBarReputationResultDisplay = threeBarReputationResultDisplayObject.GetComponent<ThreeBarReputationResultDisplay>();
			Assertion.AssertNotNull(threeBarReputationResultDisplay);

			// Naming each display after its district's identifier tells the spawned displays apart
			// in the scene hierarchy.
			threeBarReputationResultDisplay.gameObject.name = district.Identifier + ".ThreeBarReputationResultDisplay";
			threeBarReputationResultDisplay.AutoRecycle = autoRecycle;

			Assertion.AssertNotNull(threeBarReputationResultDisplay);
			
			var candidate1PreviousReputation = (int)parameters.GetParameter("Candidate1PreviousReputation");
			var candidate1CurrentReputation = (int)parameters.GetParameter("Candidate1CurrentReputation");

			var candidate2PreviousReputation = (int)parameters.GetParameter("Candidate2PreviousReputation");
			var candidate2CurrentReputation = (int)parameters.GetParameter("Candidate2CurrentReputation");
			
			threeBarReputationResultDisplay.Init(district, candidate1PreviousReputation, candidate1CurrentReputation, candidate2PreviousReputation, candidate2CurrentReputation);
			
			// Only displays without auto recycle are tracked for Close to recycle.
			if (!autoRecycle)
			{
				activeThreeBarReputationDisplays.Add(threeBarReputationResultDisplay);
			}
		}
		
		void RecycleAllThreeBarReputationResult()
		{
			for (int i = 0; i < activeThreeBarReputationDisplays.Count; i ++)
			{
				activeThreeBarReputationDisplays[i].Recycle();
			}
			
			// The list is cleared after recycling so a later Close does not recycle the same
			// displays again.
			activeThreeBarReputationDisplays.Clear();
		}
	}
}
