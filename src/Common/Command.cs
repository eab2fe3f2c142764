/*
 * The single-method contract that DelegateCommand implements by running a stored action.
 */
namespace Common
{
	public interface Command
	{
		void Execute();
	}
}
