namespace Common.Signal
{
	public interface ISignalParameters
	{
		// Null when the key is missing.
		object GetParameter(string key);

		bool HasParameter(string key);
	}
}
