/*
 * Checks that game variables read as their types under the German culture: the world time scale as
 * 1.0, an integer as 0, the AI flag as false and an unknown name as null.
 */
using System.Globalization;
using Example;
using Game;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class GameVariableTests
	{
		[Fact]
		public void GameVariablesAreReadAsTheirTypesWhateverTheCulture()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try {
				MainScene.Build();

				Assert.Equal(1.0f, GameObject.Find("TimeReferenceManager").GetComponent<TimeReferenceManager>().WorldTimeScale);
				Assert.Equal(0, GameVariablesQuery.GetInt("RandomNumberGeneratorModifier"));
				Assert.False(AiOptimization.IsAiOptimizationMode());
				Assert.Null(GameVariablesQuery.Get("Unknown"));
			} finally {
				// The culture is process-wide, so it is put back even when an assertion throws.
				CultureInfo.CurrentCulture = culture;
			}
		}
	}
}
