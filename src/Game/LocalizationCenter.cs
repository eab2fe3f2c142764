using I2.Loc;

namespace Game
{
	public static class LocalizationCenter
	{
		public static string GetTranslation(string term)
		{
			return LocalizationManager.GetTermTranslation(term);
		}
	}
}
