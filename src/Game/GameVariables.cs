namespace Game
{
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
