namespace Common.Signal
{
	public interface ISignalParameters
	{
		/// <summary>
		/// Null when the key is missing.
		/// </summary>
		object GetParameter(string key);

		bool HasParameter(string key);
	}
}
