/*
 * Base for the steps a state runs. Each hook does nothing unless a subclass overrides it, and the
 * owning state is fixed at construction.
 */
namespace Common.Fsm
{
	public abstract class FsmAction
	{
		private readonly FsmState owner;

		protected FsmAction(FsmState owner)
		{
			this.owner = owner;
		}

		public FsmState GetOwner()
		{
			return owner;
		}

		public virtual void OnEnter()
		{
		}

		public virtual void OnUpdate()
		{
		}

		public virtual void OnExit()
		{
		}
	}
}
