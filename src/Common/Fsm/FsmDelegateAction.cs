namespace Common.Fsm
{
	public delegate void FsmActionRoutine(FsmState owner);

	public class FsmDelegateAction : FsmAction
	{
		private readonly FsmActionRoutine onEnter;

		public FsmDelegateAction(FsmState owner, FsmActionRoutine onEnter) : base(owner)
		{
			this.onEnter = onEnter;
		}

		public override void OnEnter()
		{
			onEnter(GetOwner());
		}
	}
}
