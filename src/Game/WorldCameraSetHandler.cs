/*
 * Zooms a group of cameras out for election day and back for setup through a small state machine.
 * ELECTION_DAY moves Begin or Normal to Election, and BEGIN_SETUP moves Election to Normal.
 * Entering Election multiplies each camera's orthographic size by zoomedOutOrthoSize, and entering
 * Normal divides by it, so sizes return to their earlier values.
 */
using UnityEngine;
using Common.Fsm;
using Common.Fsm.Action;
using Common.Signal;

namespace Game {
	internal class WorldCameraSetHandler : MonoBehaviour {
		#region private constants
		private const string BEGIN = "Begin";
		private const string ELECTION = "Election";
		private const string NORMAL = "Normal";

		private const string TO_ELECTION = "ToElection";
		private const string TO_NORMAL = "ToNormal";
		#endregion

		#region private properties
		[SerializeField]
		private Camera[] cameras;
		private FsmState election;

		/// <summary>
		/// Must be nonzero because Normal divides by it; with 1.3, a size of 5 becomes 6.5 and then
		/// 5 again.
		/// </summary>
		[SerializeField]
		private float zoomedOutOrthoSize = 1.3f;

		/// <summary>
		/// Built at field initialisation so PrepareFsm in Awake can add states to it.
		/// </summary>
		private Fsm fsm = new Fsm("WorldCameraSetHandler");
		#endregion

		#region private methods
		private void Awake() {
			Assertion.Assert(cameras.Length > 0);

			PrepareFsm();

			GameSignals.BEGIN_SETUP.AddListener(OnBeginSetup);
			GameSignals.ELECTION_DAY.AddListener(OnElectionDay);
		}

		private void OnDestroy() {
			GameSignals.BEGIN_SETUP.RemoveListener(OnBeginSetup);
			GameSignals.ELECTION_DAY.RemoveListener(OnElectionDay);
		}

		private void PrepareFsm() {
			FsmState beginState = fsm.AddState(BEGIN);
			election = fsm.AddState(ELECTION);
			FsmState normalState = fsm.AddState(NORMAL);

			election.AddAction(
				new FsmDelegateAction(
					election,
					(owner) => {
						for(int i = 0; i < cameras.Length; ++i) {
							cameras[i].orthographicSize = cameras[i].orthographicSize * zoomedOutOrthoSize;
						}
					}
				)
			);

			normalState.AddAction(
				new FsmDelegateAction(
					normalState,
					(owner) => {
						for(int i = 0; i < cameras.Length; ++i) {
							cameras[i].orthographicSize = cameras[i].orthographicSize / zoomedOutOrthoSize;
						}
					}
				)
			);

			beginState.AddTransition(TO_ELECTION, election);
			election.AddTransition(TO_NORMAL, normalState);
			normalState.AddTransition(TO_ELECTION, election);

			// Begin has no action, so the cameras keep their sizes until the first election day.
			fsm.Start(BEGIN);
		}

		private void OnBeginSetup(ISignalParameters parameters) {
			// Sent only from Election, so a size is divided only after a matching multiply.
			if(fsm.GetCurrentState() == election) {
				fsm.SendEvent(TO_NORMAL);
			}
		}

		private void OnElectionDay(ISignalParameters parameters) {
			fsm.SendEvent(TO_ELECTION);
		}

		private void Update() {
			fsm.Update();
		}
		#endregion
	}
}
