namespace Common.Logger
{
	// The game's log, one for all.
	public class Logger
	{
		private static readonly Logger instance = new Logger();

		public static Logger GetInstance()
		{
			return instance;
		}

		public void Log(string message)
		{
			UnityEngine.Debug.Log(message);
		}
	}
}
