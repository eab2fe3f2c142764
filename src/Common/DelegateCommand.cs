namespace Common
{
	// A command that runs the action it was made with.
	public class DelegateCommand : Command
	{
		private readonly System.Action action;

		public DelegateCommand(System.Action action)
		{
			this.action = action;
		}

		public void Execute()
		{
			action();
		}
	}
}
