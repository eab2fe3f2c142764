/*
 * Short-lived result popup that shows an actor icon, an action line, a candidate avatar and a
 * status line. Init fills these and starts a two-state Fsm. WaitBeforeKill runs a timed wait
 * against the "WorldTime" timer for waitBeforeKillDuration seconds, then fires FINISHED. That
 * moves to Done, which kills the SwarmItem on the same GameObject. Update drives the Fsm each
 * frame, so Init must come after Awake has built it.
 */
using Common;
using Common.Fsm;
using Common.Fsm.Action;
using Common.Signal;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	class CandidateStatusResultView : MonoBehaviour 
	{
		const string WAIT_BEFORE_KILL = "WaitBeforeKill";
		const string FINISHED = "Finished";

		[SerializeField] private IconDisplay actorDisplay = null;
		[SerializeField] private Text actionText = null;

		[SerializeField] private CandidateAvatarDisplay candidateDisplay = null;
		[SerializeField] private Text statusText = null;


		[SerializeField] private float waitBeforeKillDuration = 3;
		
		Fsm fsm;
		SwarmItem swarm;
		
		void Awake()
		{
			Assertion.AssertNotNull(actorDisplay);
			Assertion.AssertNotNull(actionText);

			Assertion.AssertNotNull(candidateDisplay);
			Assertion.AssertNotNull(statusText);

			// A SwarmItem component is required here because the Done state ends the view by
			// calling Kill on it.
			swarm = GetComponent<SwarmItem>();
			Assertion.AssertNotNull(swarm);

			PrepareFsm();

		}

		public void Init(string actorAvatar, string actionText, CandidateViewModel candidate, string statusText)
		{
			actorDisplay.UpdateDisplay(actorAvatar);

			this.actionText.text = actionText;

			candidateDisplay.UpdateDisplay(candidate);

			this.statusText.text = statusText;

			fsm.Start(WAIT_BEFORE_KILL);
		}

		void PrepareFsm()
		{
			fsm = new Fsm(this.gameObject.name + ".StaffStatisResultView");

			FsmState waitBeforeKill = fsm.AddState(WAIT_BEFORE_KILL);
			FsmState killState = fsm.AddState("Done");

			// Waits the inspector-set duration (3 seconds by default) before firing FINISHED.
			TimedWaitAction wait = new TimedWaitAction(waitBeforeKill, "WorldTime", FINISHED);
			wait.Init(waitBeforeKillDuration);

			waitBeforeKill.AddAction(wait);
			killState.AddAction(new FsmDelegateAction(killState, (owner) =>
			{
				swarm.Kill();
			}));


			waitBeforeKill.AddTransition(FINISHED, killState);

		}

		void Update ()
		{
			fsm.Update();
		}
	}
}
