/*
 * FSM action built from delegates, each of which receives the owning state. onEnter is called
 * without a check, so it must not be null. The update and exit delegates are optional and are
 * skipped when null.
 */
namespace Common.Fsm
{
	public delegate void FsmActionRoutine(FsmState owner);

	public class FsmDelegateAction : FsmAction
	{
		private readonly FsmActionRoutine onEnter;
		private readonly FsmActionRoutine onUpdate;
		private readonly FsmActionRoutine onExit;

		public FsmDelegateAction(FsmState owner, FsmActionRoutine onEnter, FsmActionRoutine onUpdate = null, FsmActionRoutine onExit = null) : base(owner)
		{
			this.onEnter = onEnter;
			this.onUpdate = onUpdate;
			this.onExit = onExit;
		}

		public override void OnEnter()
		{
			onEnter(GetOwner());
		}

		public override void OnUpdate()
		{
			if (onUpdate != null)
			{
				onUpdate(GetOwner());
			}
		}

		public override void OnExit()
		{
			if (onExit != null)
			{
				onExit(GetOwner());
			}
		}
	}
}
