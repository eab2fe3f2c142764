namespace Game
{
	public static class AiOptimization
	{
		// Switched on by the game variable of that name.
		public static bool IsAiOptimizationMode()
		{
			return GameVariablesQuery.GetBool("AiOptimizationMode");
		}
	}
}
