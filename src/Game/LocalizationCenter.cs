using I2.Loc;

namespace Game
{
	public static class LocalizationCenter
	{
		public static string GetTranslation(string term)
		{
			return LocalizationManager.GetTermTranslation(term);
		}

		// The index counts the term table's languages in order, as the game menu lists them.
		public static void SetLanguage(int index)
		{
			Assertion.Assert(index >= 0 && index < LocalizationManager.GetAllLanguages().Count, "No language at " + index);
			LocalizationManager.CurrentLanguage = LocalizationManager.GetAllLanguages()[index];
			GameSignals.LANGUAGE_CHANGED.Dispatch();
		}
	}
}
