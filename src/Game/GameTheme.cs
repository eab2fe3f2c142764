/*
 * Maps a fixed set of theme keys to RGBA colors, and gives a candidate its color by whether it is
 * the manager's first candidate.
 */
using UnityEngine;

namespace Game
{
	public static class GameTheme
	{
		public static Color GetThemeColor(string key)
		{
			switch(key) {
			case "Candidate1Color":
				return new Color(0.2f, 0.4f, 0.9f, 1);
			case "Candidate2Color":
				return new Color(0.9f, 0.2f, 0.2f, 1);
			default:
				Assertion.Assert(false, "No theme color " + key);
				return Color.white;
			}
		}

		public static Color ResolveThemeColor(CandidateViewModel candidate)
		{
			// Any candidate other than Candidate1 gets the second color.
			return GetThemeColor(candidate == candidate.ParentCandidatesManager.Candidate1 ? "Candidate1Color" : "Candidate2Color");
		}
	}
}
