/*
 * Drives a quick-play game through typed commands and checks the map's information. Each overlay
 * toggle labels every district with a figure for the player: matching concerns, expected funds,
 * population or undecided score. Selecting a district fills the info panel. A seven-day run is
 * traced through a listener on the day-ended signal to check the weekly decay and the vote tally.
 * The issue and undecided tests set both candidates' data directly and toggle the overlay off and
 * on between changes.
 */
using System.Linq;
using Common;
using Example;
using Game;
using UnityEngine;
using Xunit;
using static Tests.StaffActionTests;

namespace Tests
{
	public class MapInfoTests
	{
		/// <summary>
		/// Finds the direct child with that name; First throws if none matches, so a missing child
		/// fails the test.
		/// </summary>
		private static Transform Child(Transform parent, string name)
		{
			return Enumerable.Range(0, parent.childCount).Select(parent.GetChild).First(child => child.gameObject.name == name);
		}

		private static ModelCollection<DistrictViewModel> Districts(ModelCenterViewModel modelCenter)
		{
			return modelCenter.DistrictsManager.CurrentMapDistricts;
		}

		[Fact]
		public void EachOverlayShowsEachDistrictsFigureAndASelectedDistrictShowsItsInformation()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			input.Run("toggle Concerns on");
			foreach (DistrictViewModel district in Districts(modelCenter)) {
				// The match is how many of the player's issues the district holds as concerns, and
				// the label shows it out of 2, as in "Name: 1/2".
				int match = player.Issues.Count(issue => district.HasConcern(issue.Name));
				Assert.Equal(district.LocalizedName + ": " + match + "/2", Label(district.Identifier + ".ConcernsOverlayView"));
				// The border colour is picked by the match: 0 gives red, 1 yellow and 2 green.
				Assert.Equal(new[] { new Color(1, 0, 0), new Color(1, 1, 0), new Color(0, 1, 0) }[match], GameObject.Find(district.Identifier).GetComponent<DistrictBorderRenderer>().BorderColor);
			}
			input.Run("toggle Funds on");
			// Turning on the Funds overlay removes the Concerns overlay's views.
			Assert.Null(GameObject.Find(Districts(modelCenter)[0].Identifier + ".ConcernsOverlayView"));
			foreach (DistrictViewModel district in Districts(modelCenter)) {
				Assert.Equal(district.LocalizedName + ": " + RaiseFundsController.ComputeExpectedFunds(district, player).AsCommaSeparated(), Label(district.Identifier + ".FundsOverlayView"));
			}
			input.Run("toggle Population on");
			foreach (DistrictViewModel district in Districts(modelCenter)) {
				Assert.Equal(district.LocalizedName + ": " + district.Population.AsCommaSeparated(), Label(district.Identifier + ".PopulationOverlayView"));
			}
			input.Run("toggle Undecided on");
			// With the Undecided overlay on, the standing bar's hover text is the translated
			// "Undecided".
			Assert.Equal(LocalizationCenter.GetTranslation("Undecided"), GameObject.Find("Standing").GetComponent<HoverTextDispatcher>().ExplicitText);
			DistrictViewModel home = Districts(modelCenter).Single(district => district.Identifier == player.StartingDistrict);
			// Only the start of the label is checked here, since the score after it is tested on
			// its own below.
			Assert.StartsWith(home.LocalizedName + ": ", Label(home.Identifier + ".UndecidedOverlayView"));
			input.Run("toggle Undecided off");
			Assert.Null(GameObject.Find(home.Identifier + ".UndecidedOverlayView"));

			// Clicking the home district selects it, and the selected label and the info panel
			// follow it.
			input.Run("click " + home.Identifier);
			Assert.Equal(home.LocalizedName, Label("SelectedDistrict"));
			Assert.Equal(home.LocalizedName, Label("DistrictInfoName"));
			Assert.Equal(home.FindReputation(player.Identifier).Value.AsCommaSeparated(), Label("DistrictInfoCandidate1Voters"));
			// Population is compared through ToString, without commas, unlike the other figures.
			Assert.Equal(home.Population.ToString(), Label("DistrictMiniInfoPopulation"));
			Assert.EndsWith(home.FindFunds(player.Identifier).Available.AsCommaSeparated(), Label("DistrictInfoFunds"));
			// Closing the info panel also clears the selection.
			input.Run("click CloseDistrictInfo");
			Assert.Null(GameObject.Find("DistrictInfoName"));
			Assert.Null(Label("SelectedDistrict"));
		}

		[Fact]
		public void AfterTheSeventhDayTheTallySumsTheVotersAndTheDecayListsTheReputationsItLowered()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			// A district neither candidate starts in; the player's voters there are set to 1000,
			// which gives the decay a figure to lower.
			DistrictViewModel neglected = Districts(modelCenter).First(district => district.Identifier != player.StartingDistrict && district.Identifier != player.Opponent.StartingDistrict);
			neglected.FindReputation(player.Identifier).Value = 1000;
			WeekendReportViewModel report = GameObject.Find("WeekendReport").GetComponent<WeekendReportView>().WeekendReport;
			// The voters of both candidates there as the last day ends, before the week's decay.
			int[] before = null;
			// The listener overwrites before at every day's end, so after the loop it holds the
			// figures read when the seventh day's signal fired.
			Common.Signal.SignalListener dayEnded = parameters => before = new[] { neglected.FindReputation(player.Identifier).Value, neglected.FindReputation(player.Opponent.Identifier).Value };
			GameSignals.DAY_ENDED.AddListener(dayEnded);
			// Before each day ends, the weekend report's leading line is not yet shown.
			for (int day = 1; day <= 7; ++day) {
				Assert.Null(GameObject.Find("WeekendLeading"));
				input.Run("click EndTurn");
				input.Run("wait 10");
			}
			// The listener is removed so it stops writing once the week is over.
			GameSignals.DAY_ENDED.RemoveListener(dayEnded);

			// The decay is a tenth of the voters, rounded down by integer division: 1000 gives
			// 100, leaving 900, and 1005 would also give 100.
			int decay = before[0] / 10;
			Assert.Equal(before[0] - decay, neglected.FindReputation(player.Identifier).Value);
			Assert.Equal(neglected.LocalizedName + ": -" + decay, Label("WeekendDecay1"));
			// The opponent's change is however much its figure moved; the display shows the
			// player's decay, then that change with its sign.
			int opponentChange = neglected.FindReputation(player.Opponent.Identifier).Value - before[1];
			Assert.Equal(neglected.LocalizedName + ": -" + decay + " " + TextUtils.AsSignedText(opponentChange),
				Child(GameObject.Find(neglected.Identifier + ".ThreeBarReputationResultDisplay").transform, "DecayResultChange").GetComponent<UnityEngine.UI.Text>().text);
			VoteTallyViewModel tally = report.TallyList.Last();
			// The list holds two tallies after the week, and the last one sums the voters over all
			// districts.
			Assert.Equal(2, report.TallyList.Count);
			Assert.Equal(Districts(modelCenter).Sum(district => district.FindReputation(player.Identifier).Value), tally.Candidate1);
			Assert.Equal(Districts(modelCenter).Sum(district => district.FindReputation(player.Opponent.Identifier).Value), tally.Candidate2);
			Assert.Equal(Districts(modelCenter).Sum(district => district.UndecidedVoterCount), tally.Undecided);
			Assert.NotNull(GameObject.Find("StrategyText"));
			input.Run("click CloseWeekendReport");
			// Closing the report removes the leading line and each district's result display.
			Assert.Null(GameObject.Find("WeekendLeading"));
			Assert.Null(GameObject.Find(neglected.Identifier + ".ThreeBarReputationResultDisplay"));
			// The HUD and the grid show the decayed figures.
			Assert.Equal(tally.Candidate1.AsCommaSeparated(), Label("Candidate1Voters"));
			Assert.StartsWith(neglected.LocalizedName + ": " + neglected.FindReputation(player.Identifier).Value.AsCommaSeparated() + " /", Label(neglected.Identifier + "Info"));
		}

		[Fact]
		public void TheIssueMatchCountsTheDistrictsConcernsOnThePlatformFromNoneToBoth()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			DistrictViewModel district = Districts(modelCenter)[0];
			// Putting the district's two concerns on the platform gives the full 2/2, and two
			// "None" issues give 0/2.
			player.Issues[0].Name = district.Concerns[0].Name;
			player.Issues[1].Name = district.Concerns[1].Name;
			input.Run("toggle Concerns on");
			Assert.Equal(district.LocalizedName + ": 2/2", Label(district.Identifier + ".ConcernsOverlayView"));
			// The overlay is switched off and on so its labels are made again after the issues
			// change.
			input.Run("toggle Concerns off");
			player.Issues[0].Name = player.Issues[1].Name = "None";
			input.Run("toggle Concerns on");
			Assert.Equal(district.LocalizedName + ": 0/2", Label(district.Identifier + ".ConcernsOverlayView"));
		}

		// The district leans every way towards the candidate: voters, patrons, platform, fewer scandals and more acts; a tie leads in nothing.
		private static void Lean(DistrictViewModel district, CandidateViewModel toward, CandidateViewModel away)
		{
			// Each of the five factors gets a strict lead: 200 to 100 voters, 60 to 40 for every
			// patron, one concern against none, 0 scandals against 1 and 2 acts against 1.
			district.FindReputation(toward.Identifier).Value = 200;
			district.FindReputation(away.Identifier).Value = 100;
			foreach (PatronViewModel patron in district.Patrons) {
				patron.FindRelationship(toward.Identifier).Value = 60;
				patron.FindRelationship(away.Identifier).Value = 40;
			}
			toward.Issues[0].Name = district.Concerns[0].Name;
			// away drops both issues to None, so it matches no concern.
			away.Issues[0].Name = away.Issues[1].Name = "None";
			district.FindScandal(toward.Identifier).DisplayCount = 0;
			district.FindScandal(away.Identifier).DisplayCount = 1;
			district.FindActionCount(toward.Identifier).Value = 2;
			district.FindActionCount(away.Identifier).Value = 1;
		}

		[Fact]
		public void TheUndecidedScoreCountsTheFactorsTheCurrentCandidateLeadsFromNoneToAllFive()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			DistrictViewModel district = Districts(modelCenter)[0];
			// Leaning toward the player gives 5/5, and leaning the same district the other way
			// gives 0/5.
			Lean(district, player, player.Opponent);
			input.Run("toggle Undecided on");
			Assert.Equal(district.LocalizedName + ": 5/5", Label(district.Identifier + ".UndecidedOverlayView"));
			input.Run("toggle Undecided off");
			// Lean overwrites every figure it sets, so the second call fully reverses the first.
			Lean(district, player.Opponent, player);
			input.Run("toggle Undecided on");
			Assert.Equal(district.LocalizedName + ": 0/5", Label(district.Identifier + ".UndecidedOverlayView"));
		}
	}
}
