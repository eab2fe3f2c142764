namespace Common
{
	// Something that goes back to its pool when done with.
	public interface IRecyclable
	{
		void Recycle();
	}
}
