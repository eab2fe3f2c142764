/*
 * Something that is handed items one at a time through Visit.
 */
namespace Common.Utils
{
	public interface IVisitor<T>
	{
		void Visit(T item);
	}
}
