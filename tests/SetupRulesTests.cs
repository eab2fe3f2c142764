/*
 * Checks the rules that setup applies. Population is spread over each district set in multiples of
 * 100, and patrons outside the home districts lean by difficulty. Each candidate gets its home
 * bonus and starting money, and bonus entries are parsed with their parameters, including rates
 * read the same way under a comma-decimal culture. Most tests start a quick game; the population
 * and bonus entry tests only build the scene.
 */
using System.Globalization;
using System.Linq;
using Common.Query;
using Example;
using Game;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SetupRulesTests
	{
		[Fact]
		public void EachSetsPopulationIsSpreadInHundredsOverItsDistricts()
		{
			MainScene.Build();
			// Dispatching BEGIN_SETUP alone fills the districts manager, without starting a quick
			// game.
			GameSignals.BEGIN_SETUP.Dispatch();
			DistrictsManagerViewModel districts = GameObject.Find("DistrictsManager").GetComponent<DistrictsManagerView>().DistrictsManager;

			// Districts of both sets are summed, not only those on the current map.
			Assert.Equal(50000, districts.Districts.Where(district => district.DistrictSet == "Coastal").Sum(district => district.Population));
			Assert.Equal(40000, districts.Districts.Where(district => district.DistrictSet == "Highland").Sum(district => district.Population));
			Assert.All(districts.Districts, district => Assert.Equal(0, district.Population % 100));
		}

		[Fact]
		public void PatronsOutsideHomeDistrictsLeanBySharesOfTheDifficulty()
		{
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(new TypedInput());
			CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
			string[] homes = { candidates.Candidate1.StartingDistrict, candidates.Candidate2.StartingDistrict };

			PatronViewModel[] away = modelCenter.DistrictsManager.CurrentMapDistricts.Where(district => !homes.Contains(district.Identifier)).SelectMany(district => district.Patrons).ToArray();
			PatronViewModel[] home = modelCenter.DistrictsManager.CurrentMapDistricts.Where(district => homes.Contains(district.Identifier)).SelectMany(district => district.Patrons).ToArray();

			// Each away patron's two relationships add up to 100.
			Assert.All(away, patron => Assert.Equal(100, patron.Relationships.Sum(relationship => relationship.Value)));
			// Normal difficulty gives the opponent half of the 9 patrons outside the two home districts, rounded up.
			Assert.Equal(5, away.Count(patron => patron.FindRelationship("Candidate2").Value >= 60));
			// The other 4 away patrons lean to the player, at 61 or more.
			Assert.Equal(4, away.Count(patron => patron.FindRelationship("Candidate1").Value >= 61));
			// In the home districts every patron starts level at 50 for the player.
			Assert.All(home, patron => Assert.Equal(50, patron.FindRelationship("Candidate1").Value));
		}

		[Fact]
		public void StartingBonusesGiveTheHomeBonusAndStartingFunds()
		{
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(new TypedInput());

			foreach (CandidateViewModel candidate in modelCenter.CandidatesManager.Candidates) {
				DistrictViewModel home = modelCenter.DistrictsManager.CurrentMapDistricts.Single(district => district.Identifier == candidate.StartingDistrict);
				// Sums the Amount parameter of each StartingFundsModifier bonus; a single bonus of
				// 2000 means 12000 starting money is expected.
				int fundsModifier = candidate.Bonuses.Where(bonus => bonus.Type == "StartingFundsModifier").Sum(bonus => int.Parse(bonus.Parameters.Single(parameter => parameter.Key == "Amount").Value));

				Assert.Contains(candidate.Bonuses, bonus => bonus.Id == candidate.StartingDistrict + "Bonus");
				Assert.Equal(10000 + fundsModifier, candidate.Money);
				// A candidate starts with at least half of its home district's voters.
				Assert.True(home.FindReputation(candidate.Identifier).Value >= home.Population / 2);
			}
			CandidateBonusViewModel[] bonuses = modelCenter.CandidatesManager.Candidate1.Bonuses.ToArray();
			Assert.NotEqual(bonuses[0].Type, bonuses[1].Type);
		}

		[Fact]
		public void BonusEntriesAreParsedWithTheirParameters()
		{
			MainScene.Build();
			// Each GetBonusEntry query takes its Id as a parameter. The request for "Unknown" is
			// only completed at the end, where it gives null.
			IQueryRequest request = QuerySystem.Start("GetBonusEntry");
			request.AddParameter("Id", "Wealthy");
			BonusEntryData wealthy = QuerySystem.Complete<BonusEntryData>(request);
			request = QuerySystem.Start("GetBonusEntry");
			request.AddParameter("Id", "Charismatic");
			BonusEntryData charismatic = QuerySystem.Complete<BonusEntryData>(request);
			request = QuerySystem.Start("GetBonusEntry");
			request.AddParameter("Id", "Unknown");

			Assert.Equal("StartingFundsModifier", wealthy.Bonus.Type);
			Assert.Equal(2000, wealthy.Bonus.GetParameterAsInt("Amount"));
			Assert.Equal("Traits/Wealthy", wealthy.Bonus.DisplayTextId);
			Assert.Equal("+2K <a name=\"Funds\"><quad class=\"starting_funds\" /></a> to starting funds", CandidateBonusType.Convert(wealthy.Bonus.Type).GenerateDisplay(wealthy.Bonus));
			// A system that writes decimals with a comma reads the data's rates alike.
			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try {
				Assert.Equal(0.15f, charismatic.Bonus.GetParameterAsFloat("BonusRate"));
			} finally {
				// Restored in finally, so a failing check does not leave the German culture set
				// for later tests.
				CultureInfo.CurrentCulture = culture;
			}
			Assert.Null(QuerySystem.Complete<BonusEntryData>(request));
		}
	}
}
