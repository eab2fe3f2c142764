// Stand-in for I2 Localization (I2.Loc): translations read from the term table Localization.tsv in the streaming assets.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		private const string FILE_NAME = "Localization.tsv";

		private static Dictionary<string, string[]> terms;

		// The term's text in the table's first language; null for an unknown term.
		public static string GetTermTranslation(string term)
		{
			if (terms == null) {
				Load();
			}
			string[] row;
			if (!terms.TryGetValue(term, out row)) {
				return null;
			}
			return row[1];
		}

		private static void Load()
		{
			string[] lines = File.ReadAllLines(Path.Combine(Application.streamingAssetsPath, FILE_NAME));
			terms = new Dictionary<string, string[]>();
			for (int i = 1; i < lines.Length; ++i) {
				string[] row = lines[i].Split('\t');
				terms[row[0]] = row;
			}
		}
	}
}
