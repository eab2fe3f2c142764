namespace Game
{
	public class IntGameVariable
	{
		private readonly string key;

		public IntGameVariable(string key)
		{
			this.key = key;
		}

		public int Value
		{
			get
			{
				return GameVariablesQuery.GetInt(key);
			}
		}
	}

	// Reads its variable at each use, so it may be made before the variables are loaded.
	public class BoolGameVariable
	{
		private readonly string key;

		public BoolGameVariable(string key)
		{
			this.key = key;
		}

		public bool Value
		{
			get
			{
				return GameVariablesQuery.GetBool(key);
			}
		}
	}
}
