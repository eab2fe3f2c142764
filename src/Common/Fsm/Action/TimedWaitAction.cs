/*
 * FSM action that sends a finish event to its state once a wait has passed on a named time
 * reference. Init must set the wait before the state is entered, because OnEnter resets the timer
 * to it.
 */
namespace Common.Fsm.Action
{
	public class TimedWaitAction : FsmAction
	{
		private readonly string finishEvent;
		private readonly CountdownTimer timer;
		private float waitTime;

		public TimedWaitAction(FsmState owner, string timeReferenceName, string finishEvent) : base(owner)
		{
			this.finishEvent = finishEvent;
			timer = new CountdownTimer(0, timeReferenceName);
		}

		public void Init(float waitTime)
		{
			this.waitTime = waitTime;
		}

		public override void OnEnter()
		{
			timer.Reset(waitTime);
			// A wait of zero or less sends the finish event on entry, without waiting for an
			// update.
			if(waitTime <= 0) {
				GetOwner().SendEvent(finishEvent);
			}
		}

		public override void OnUpdate()
		{
			timer.Update();
			if(timer.HasElapsed()) {
				GetOwner().SendEvent(finishEvent);
			}
		}
	}
}
