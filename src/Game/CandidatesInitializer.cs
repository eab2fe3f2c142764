/*
 * Supplies the two inspector-configured CandidateData records. On BEGIN_SETUP it rebroadcasts them
 * in the PREPARE_CANDIDATES signal under the keys "Candidate1" and "Candidate2".
 * ICandidateDataSource callers can also read them directly.
 */
using UnityEngine;
using Common;
using Common.Signal;

namespace Game
{
	public class CandidatesInitializer : MonoBehaviour, ICandidateDataSource
	{
		[SerializeField] CandidateData candidate1 = null;
		[SerializeField] CandidateData candidate2 = null;

		void Awake()
		{
			GameSignals.BEGIN_SETUP.AddListener(PrepareCandidates);
		}

		void OnDestroy()
		{
			GameSignals.BEGIN_SETUP.RemoveListener(PrepareCandidates);
		}

		void PrepareCandidates(ISignalParameters parameters)
		{
			Signal prepareCandidates = GameSignals.PREPARE_CANDIDATES;
			// The signal object is shared, so parameters from an earlier dispatch are cleared
			// before the new ones are added.
			prepareCandidates.ClearParameters();
			prepareCandidates.AddParameter("Candidate1", candidate1);
			prepareCandidates.AddParameter("Candidate2", candidate2);
			prepareCandidates.Dispatch();
		}

		public CandidateData GetCandidate1()
		{
			return candidate1;
		}

		public CandidateData GetCandidate2()
		{
			return candidate2;
		}
	}
}
