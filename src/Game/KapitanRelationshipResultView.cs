/*
 * Plays out the result of a gift to a patron. Init fills in the staff avatar, action text, patron
 * and starting value, then starts a three-state machine built in Awake. AnimateBar counts the
 * shown value from valueFrom to valueTo over barDuration seconds. WaitBeforeKill holds the final
 * value for waitBeforeKillDuration, and Done closes the hover text and kills the swarm item.
 * Update must tick the machine every frame for any of this to advance.
 */
using UnityEngine;
using Common.Fsm;
using Common.Fsm.Action;
using UnityEngine.UI;
using System;
using Common;
using Common.Signal;
using Common.Query;

namespace Game
{
	public class KapitanRelationshipResultView : MonoBehaviour
	{
		private const string ANIMATE_BAR = "AnimateBar";
		private const string FINISHED = "Finished";

		[SerializeField] private string timeReferenceName = "WorldTime";
		[SerializeField] private float barDuration = 3;
		[SerializeField] private float waitBeforeKillDuration = 3;

		[SerializeField] private IconDisplay staffDisplay;
		[SerializeField] private Text actionText;
		[SerializeField] private KapitanRelationshipDisplay kapitanRelationshipDisplay;
        [SerializeField] private IconDisplay patronDisplay;
		[SerializeField] private Text effectLabel;

		private Fsm fsm;
		/// <summary>
		/// Read against the named time reference; AnimateBar resets it to barDuration each time the
		/// state is entered.
		/// </summary>
		private CountdownTimer timer;

		private SwarmItem swarm;

		private PatronViewModel patron;

		private int valueFrom;
		private int valueTo;

		private void Awake()
		{
            Assertion.AssertNotNull(this.staffDisplay);
            Assertion.AssertNotNull(this.actionText);
            Assertion.AssertNotNull(this.kapitanRelationshipDisplay);
            Assertion.AssertNotNull(this.effectLabel);
            Assertion.AssertNotNull(this.patronDisplay);

			this.swarm = GetComponent<SwarmItem>();
            Assertion.AssertNotNull(this.swarm);

			this.timer = new CountdownTimer(1, this.timeReferenceName);

			PrepareFsm();
		}

        public void Init(int valueFrom, int valueTo, CandidateViewModel candidatePerspective, PatronViewModel patron, string text, string staffAvatar)
		{
            this.staffDisplay.UpdateDisplay(staffAvatar);
			this.actionText.text = text;

            this.patron = patron;

            this.kapitanRelationshipDisplay.ChangePerspective(candidatePerspective);
			this.kapitanRelationshipDisplay.UpdateValue(valueFrom);
            this.patronDisplay.UpdateDisplay(patron.AvatarId);

            this.valueFrom = valueFrom;
            this.valueTo = valueTo;

            // An unchanged value means the gift had no effect. UpdateBar replaces this text with
            // the effect text on its first tick.
            if (this.valueFrom == this.valueTo)
            {
                this.effectLabel.text = string.Format("{0} didn't like the gift.", patron.LocalizedName);
            }
            else
            {
                this.effectLabel.text = string.Format("{0} liked the gift!", patron.LocalizedName);
            }

			this.fsm.Start(ANIMATE_BAR);
		}

		private void PrepareFsm()
		{
			this.fsm = new Fsm(this.gameObject.name + ".KapitanRelationshipResultView");

			FsmState animateBar = this.fsm.AddState(ANIMATE_BAR);
			FsmState waitBeforeKill = this.fsm.AddState("WaitBeforeKill");
			FsmState done = this.fsm.AddState("Done");

			// The first delegate resets the timer and shows the start value; UpdateBar, passed
			// second, advances the animation.
			animateBar.AddAction(new FsmDelegateAction(animateBar, delegate(FsmState owner)
			{
				this.timer.Reset(this.barDuration);
				this.kapitanRelationshipDisplay.UpdateValue(this.valueFrom);

			}, this.UpdateBar));

			// Sends FINISHED after its wait, which moves the machine on to Done.
			TimedWaitAction timedWaitBeforeKill = new TimedWaitAction(waitBeforeKill, timeReferenceName, FINISHED);
			timedWaitBeforeKill.Init(this.waitBeforeKillDuration);
			waitBeforeKill.AddAction(timedWaitBeforeKill);

			done.AddAction(new FsmDelegateAction(done, delegate(FsmState owner)
			{
				GameSignals.CLOSE_HOVER_TEXT.Dispatch();
				this.swarm.Kill();
			}));

			animateBar.AddTransition(FINISHED, waitBeforeKill);
			waitBeforeKill.AddTransition(FINISHED, done);
		}

		private void UpdateBar(FsmState owner)
		{
			this.timer.Update();

			if (this.timer.HasElapsed())
			{
				// The final value is set directly here rather than by interpolation, so the bar
				// always ends exactly on valueTo.
				this.kapitanRelationshipDisplay.UpdateValue(this.valueTo);
				this.effectLabel.text = PatronUtils.ResolveEffectText(this.patron.Type, this.valueTo);

				owner.SendEvent(FINISHED);
			}
			else
			{
				// The cast truncates: going from 40 to 50 at ratio 0.55 gives 45.5, which is shown
				// as 45.
				int value = (int)Mathf.Lerp(this.valueFrom, this.valueTo, timer.GetRatio());
				this.kapitanRelationshipDisplay.UpdateValue(value);
				this.effectLabel.text = PatronUtils.ResolveEffectText(this.patron.Type, value);
			}
		}

		void Update()
		{
			this.fsm.Update();
		}
	}
}
