// Stand-in for I2 Localization (I2.Loc): translations read from the term table Localization.tsv in the streaming assets, one column a language.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		private const string FILE_NAME = "Localization.tsv";

		private static Dictionary<string, string[]> terms;
		private static List<string> languages;
		private static int current = 1;

		// The table's first language until another is set; an unknown one is refused.
		public static string CurrentLanguage
		{
			get
			{
				Load();
				return languages[current - 1];
			}
			set
			{
				Load();
				int column = languages.IndexOf(value) + 1;
				if (column == 0) {
					Debug.LogError("Unknown language " + value);
					return;
				}
				current = column;
			}
		}

		public static List<string> GetAllLanguages()
		{
			Load();
			return new List<string>(languages);
		}

		// The term's text in the current language, or in the first where the current one leaves it empty; null for an unknown term.
		public static string GetTermTranslation(string term)
		{
			Load();
			string[] row;
			if (!terms.TryGetValue(term, out row)) {
				return null;
			}
			return current < row.Length && row[current].Length > 0 ? row[current] : row[1];
		}

		private static void Load()
		{
			if (terms != null) {
				return;
			}
			string[] lines = File.ReadAllLines(Path.Combine(Application.streamingAssetsPath, FILE_NAME));
			languages = new List<string>(lines[0].Split('\t'));
			languages.RemoveAt(0);
			terms = new Dictionary<string, string[]>();
			for (int i = 1; i < lines.Length; ++i) {
				string[] row = lines[i].Split('\t');
				terms[row[0]] = row;
			}
		}
	}
}
