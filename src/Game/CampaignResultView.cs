/*
 * Pooled popup for one campaign outcome that shows the staff avatar, the action text and a concern
 * bar animating from the old value to the new one. Init fills the labels, works out the start
 * value and starts a three-state machine. The bar animates at barSpeed points per second, then
 * waits waitBeforeKillDuration, then Kill is called on the SwarmItem on the same object. Update
 * drives the machine each frame. Init needs Awake to have built the machine.
 */
using UnityEngine;
using UnityEngine.UI;
using Common.Fsm;
using Common.Fsm.Action;

namespace Game {
	public class CampaignResultView : MonoBehaviour {
		#region private properties
		[SerializeField]
		private IconDisplay staffDisplay;

		[SerializeField]
		private Text actionText;

		[SerializeField]
		private ConcernActionPanelDisplay concernDisplay;

		[SerializeField]
		private Text increaseLabel;

		[SerializeField]
		private string timeReferenceName = EngineKeys.WORLD_TIME;

		[SerializeField]
		private float barSpeed = 25.0f;

		[SerializeField]
		private float waitBeforeKillDuration = 2.0f;

		private Fsm fsm;
		private CountdownTimer timer;

		private int concernValueFrom;
		private int concernValueTo;

		private SwarmItem swarm;

		private const string ANIMATE_BAR = "AnimateBar";
		private const string FINISHED = "Finished";
		#endregion

		#region private methods
		private void Awake() {
			Assertion.AssertNotNull(staffDisplay);
			Assertion.AssertNotNull(actionText);
			Assertion.AssertNotNull(concernDisplay);
			Assertion.AssertNotNull(increaseLabel);

			swarm = this.GetComponent<SwarmItem>();

			Assertion.AssertNotNull(swarm);

			// The one-second duration is only a start value; entering AnimateBar resets it.
			timer = new CountdownTimer(1.0f, timeReferenceName);

			PrepareFsm();
		}

		private void PrepareFsm() {
			fsm = new Fsm(gameObject.name + ".SortieResultView");

			FsmState animateBar = fsm.AddState(ANIMATE_BAR);
			FsmState waitBeforeKill = fsm.AddState("WaitBeforeKill");
			FsmState done = fsm.AddState("Done");

			animateBar.AddAction(
				new FsmDelegateAction(
					animateBar,
					(owner) => {
						// Duration scales with the size of the change; going from 40 to 65 at 25
						// points per second takes 1 second, and no change takes 0.
						float duration = Mathf.Abs(concernValueTo - concernValueFrom) / barSpeed;
						timer.Reset(duration);
						UpdateConcernBar(concernValueFrom);
					},
					UpdateBarAnimation
				)
			);

			// After the wait, the action sends FINISHED, which leads to Done.
			TimedWaitAction wait = new TimedWaitAction(waitBeforeKill, timeReferenceName, FINISHED);
			wait.Init(waitBeforeKillDuration);
			waitBeforeKill.AddAction(wait);

			done.AddAction(
				new FsmDelegateAction(
					done,
					(owner) => {
						swarm.Kill();
					}
				)
			);

			animateBar.AddTransition(FINISHED, waitBeforeKill);
			waitBeforeKill.AddTransition(FINISHED, done);
		}

		private void UpdateBarAnimation(FsmState owner) {
			timer.Update();

            if (timer.HasElapsed()) {
                UpdateConcernBar(concernValueTo);
                owner.SendEvent(FINISHED);
            } else {
                float ratio = timer.GetRatio();
                // The interpolated value is truncated to an int, so the bar moves in whole points.
                int value = (int)Mathf.Lerp(concernValueFrom, concernValueTo, ratio);
                UpdateConcernBar(value);
            }
        }

		private void UpdateConcernBar(int concernValue) {
			concernDisplay.UpdateConcernValue(concernValue);
			// The fill is the value divided by 100, so a value of 65 fills 0.65 of the bar.
			concernDisplay.UpdateBar((float)concernValue / 100.0f);
		}

		public void Init(string concernName, int currentConcernValue, int concernValueChange, string text, string staffAvatar) {
			staffDisplay.UpdateDisplay(staffAvatar);
			actionText.text = text;
			concernDisplay.UpdateConcernIcon(concernName);
			concernValueTo = currentConcernValue;
			// The start value is worked back from the change; a current value of 65 with a change
			// of -10 starts at 75 and shows "-10". Zero and positive changes get an explicit plus
			// sign, as in "+0".
			concernValueFrom = concernValueTo - concernValueChange;

			if(concernValueChange >= 0) {
				increaseLabel.text = "+" + concernValueChange.ToString();
			} else {
				increaseLabel.text = concernValueChange.ToString();
			}

			fsm.Start(ANIMATE_BAR);
		}

		private void Update() {
			fsm.Update();
		}
		#endregion
	}
}
