/*
 * Declares a single operation, Execute, which runs against a supplied Connection.
 */
namespace Mistbind
{
	public interface Transaction
	{
		void Execute(Connection connection);
	}
}
