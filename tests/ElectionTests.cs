/*
 * Plays short campaigns to election day and checks the last-day screen, the vote count and how it
 * splits undecided voters, the ties, the moral-compass screen, the statistics form and the AI
 * optimization mode. Each test works on a temporary copy of the assets with NumberOfDays cut from
 * 14 to 2. Even flattens every vote factor except held voters, and Count drives the count screen
 * and returns the totals from ELECTION_COUNT_DONE. Dispose waits for the threaded command queue
 * before it restores the path and deletes the copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.Signal;
using Example;
using Game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class ElectionTests : IDisposable
	{
		private readonly string original = Application.streamingAssetsPath;
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		// Each test runs on its own copy of the game's data, with a campaign of two days.
		public ElectionTests()
		{
			Directory.CreateDirectory(folder);
			foreach (string file in Directory.GetFiles(original)) {
				File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
			}
			// The variable is edited in the copy before the path is switched, so the game reads 2
			// days when QuickPlay loads.
			Variable("NumberOfDays", "14", "2");
			Application.streamingAssetsPath = folder;
		}

		public void Dispose()
		{
			ManualResetEventSlim done = new ManualResetEventSlim();
			// A queued delegate that sets the event; waiting on it lets the commands queued before
			// it finish before the folder is deleted.
			ThreadedCommandQueue.Instance.Enqueue(new DelegateCommand(done.Set));
			Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
			Application.streamingAssetsPath = original;
			Directory.Delete(folder, true);
		}

		private void Variable(string key, string from, string to)
		{
			string variables = Path.Combine(folder, "GameVariables.xml");
			// Exact text replacement of a quoted key and value: the replacement only happens if
			// the attribute's current value matches from exactly.
			File.WriteAllText(variables, File.ReadAllText(variables).Replace("\"" + key + "\" value=\"" + from + "\"", "\"" + key + "\" value=\"" + to + "\""));
		}

		private static string Label(string name)
		{
			return GameObject.Find(name).GetComponent<Text>().text;
		}

		private static void ToElectionDay(TypedInput input, ModelCenterViewModel modelCenter)
		{
			// Up to five turns are played, stopping as soon as the state is ElectionDay, and the
			// assertion after the loop fails if it never gets there.
			for (int day = 0; day < 5 && !(modelCenter.CandidatesManager.CampaignManager.CampaignState.Value is ElectionDay); ++day) {
				input.Run("click EndTurn");
				input.Run("wait 10");
			}
			Assert.IsType<ElectionDay>(modelCenter.CandidatesManager.CampaignManager.CampaignState.Value);
		}

		// Every factor of the undecided voters even but the voters each candidate holds: patrons, platforms, scandals and acts alike.
		private static void Even(ModelCenterViewModel modelCenter, Func<DistrictViewModel, int> candidate1, Func<DistrictViewModel, int> candidate2)
		{
			CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
			foreach (CandidateViewModel candidate in candidates.Candidates) {
				foreach (IssueViewModel issue in candidate.Issues) {
					// Issues are zeroed for both candidates, so platforms give neither of them an
					// edge.
					issue.Value = 0;
				}
			}
			foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts) {
				district.FindReputation(candidates.Candidate1.Identifier).Value = candidate1(district);
				district.FindReputation(candidates.Candidate2.Identifier).Value = candidate2(district);
				foreach (PatronViewModel patron in district.Patrons) {
					// Both candidates get 50 with every patron, so patrons tie as well.
					patron.FindRelationship(candidates.Candidate1.Identifier).Value = 50;
					patron.FindRelationship(candidates.Candidate2.Identifier).Value = 50;
				}
				foreach (ScandalViewModel scandal in district.Scandals) {
					scandal.DisplayCount = 0;
				}
				foreach (ActionCountViewModel acts in district.ActionCounts) {
					acts.Value = 0;
				}
			}
		}

		// Goes from the last day's screen through the count, fast, to the papers.
		private static Dictionary<string, int> Count(TypedInput input)
		{
			Dictionary<string, int> counted = new Dictionary<string, int>();
			GameSignals.ELECTION_COUNT_DONE.AddListener(parameters => {
				foreach (string key in new[] { "Candidate1Votes", "Candidate2Votes", "TotalVoters" }) {
					counted[key] = (int)parameters.GetParameter(key);
				}
			});
			input.Run("click LastDayGo");
			input.Run("toggle FastForward on");
			// Polls in one-second steps, up to sixty, until the listener has filled in the totals.
			// If it never does, the dictionary comes back empty and the caller's key lookups
			// throw.
			for (int i = 0; i < 60 && counted.Count == 0; ++i) {
				input.Run("wait 1");
			}
			// The news opens under the fade's cover, which clears in a second.
			input.Run("wait 1");
			return counted;
		}

		[Fact]
		public void TheLastDayShowsEachDistrictsStandingAndGoStartsTheElection()
		{
			// Two campaigns of one day in a run: the second's last day lists its own districts alone.
			Variable("NumberOfDays", "2", "1");
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			ToElectionDay(input, modelCenter);
			// Starts a second campaign on the same model center, so the last day being checked
			// belongs to that second campaign.
			GameSignals.REQUEST_QUICK_PLAY.Dispatch();
			input.Run("wait 10");
			CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
			ToElectionDay(input, modelCenter);

			string look = input.Run("look");
			List<DistrictViewModel> districts = modelCenter.DistrictsManager.CurrentMapDistricts.ToList();
			// One LastDayAction line per current district, so the previous map's districts must
			// not be listed.
			Assert.Equal(districts.Count, look.Split('\n').Count(line => line.StartsWith("[LastDayAction]")));
			foreach (DistrictViewModel district in districts) {
				int player = district.FindReputation(candidates.Candidate1.Identifier).Value;
				int opponent = district.FindReputation(candidates.Candidate2.Identifier).Value;
				string standing = player > opponent ? candidates.Candidate1.Name + " leads" : opponent > player ? candidates.Candidate2.Name + " leads" : "tied";
				Assert.Contains("[LastDayAction] " + district.LocalizedName + ": " + standing, look);
			}
			// Integer division truncates, so for example 1,234 held out of a population of 5,000
			// shows "24%".
			int total = districts.Sum(district => district.FindReputation(candidates.Candidate1.Identifier).Value) * 100 / districts.Sum(district => district.Population);
			Assert.Equal(total + "%", Label("LastDayPlayer"));
			bool opened = false;
			GameSignals.OPEN_ELECTION_PANEL.AddListener(parameters => opened = true);
			// Go must open the election panel at once, hide itself and bring up the FastForward
			// toggle.
			input.Run("click LastDayGo");

			Assert.True(opened);
			Assert.Null(GameObject.Find("LastDayGo"));
			Assert.NotNull(GameObject.Find("FastForward"));
		}

		[Fact]
		public void TheCountGivesEachDistrictItsVotersAndItsUndecidedByTheFactorsThenTheWinner()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
			ToElectionDay(input, modelCenter);
			Even(modelCenter, district => district.Population / 4, district => district.Population / 5);
			int expected1 = 0;
			int expected2 = 0;
			foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts) {
				int part = district.UndecidedVoterCount / 5;
				// Five factors each get a fifth of the undecided voters: the player leads on held
				// voters and takes a full part, and the four tied factors split theirs in halves.
				// For example, with a population of 1,000 and 550 undecided, part is 110, giving
				// 250+110+220 = 580 votes against 200+220 = 420.
				expected1 += district.Population / 4 + part + 4 * (part / 2);
				expected2 += district.Population / 5 + 4 * (part / 2);
			}

			Dictionary<string, int> counted = Count(input);

			Assert.Equal(expected1, counted["Candidate1Votes"]);
			Assert.Equal(expected2, counted["Candidate2Votes"]);
			// TotalVoters is the summed population of all districts.
			Assert.Equal(modelCenter.DistrictsManager.CurrentMapDistricts.Sum(district => district.Population), counted["TotalVoters"]);
			Assert.Equal(candidates.Candidate1.Name + " wins the election!", Label("NewsHeadline"));
		}

		[Fact]
		public void EvenCandidatesTieAndTheCodesTieTextIsShown()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			ToElectionDay(input, modelCenter);
			// Equal thirds mean every factor ties, so the two vote totals must match.
			Even(modelCenter, district => district.Population / 3, district => district.Population / 3);

			Dictionary<string, int> counted = Count(input);

			Assert.Equal(counted["Candidate1Votes"], counted["Candidate2Votes"]);
			Assert.Equal("The election is a tie!", Label("NewsHeadline"));
		}

		[Fact]
		public void TheUndecidedSplitGivesEachFactorAFifthHalvesTiesAndKeepsWhatDoesNotDivide()
		{
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(new TypedInput());
			CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
			DistrictViewModel first = modelCenter.DistrictsManager.CurrentMapDistricts[0];
			first.Population = 1000;
			Even(modelCenter, district => district == first ? 100 : 0, district => district == first ? 91 : 0);
			first.FindScandal(candidates.Candidate2.Identifier).DisplayCount = 1;
			first.FindActionCount(candidates.Candidate2.Identifier).Value = 1;
			// The count manager is built and run directly, with no UI, so each district's handler
			// can be inspected step by step.
			ElectionCountManager count = new ElectionCountManager();
			count.ProcessVoterCount(modelCenter);

			// 809 undecided: parts of 161, four left over; the player leads on voters and scandals, the opponent on acts, patrons and platforms tie (80 each, one left over each).
			DistrictVotingHandler handler = count.GetNextVotingHandler();
			Assert.Equal((100 + 2 * 161 + 2 * 80, 91 + 161 + 2 * 80, 4 + 2), (handler.Candidate1Votes, handler.Candidate2Votes, handler.UndecidedVoters));
			while (count.HasMore) {
				DistrictVotingHandler other = count.GetNextVotingHandler();
				// Every other district has all factors even and no held voters, so its votes split
				// equally, and each handler's three figures add up to the district's population.
				Assert.Equal(other.District.Population, other.Candidate1Votes + other.Candidate2Votes + other.UndecidedVoters);
				Assert.Equal(other.Candidate1Votes, other.Candidate2Votes);
			}
		}
	
		[Fact]
		public void TheMoralCompassLandsOnTheCorruptionBandTracksItAndGoesBackToTheTitle()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			// Achievement values are read before the election, so each check after it compares
			// against the previous tally plus one.
			AchievementCenterViewModel achievements = GameObject.Find("AchievementCenter").GetComponent<AchievementCenterView>().AchievementCenter;
			int pragmatic = achievements.GetAchievementByName("MoralPragmatic").Value;
			int clean = achievements.GetAchievementByName("MoralClean").Value;
			ToElectionDay(input, modelCenter);
			modelCenter.CandidatesManager.Candidate1.CorruptionPoints = 10;
			Count(input);
			input.Run("click NewsContinue");
			Assert.Null(GameObject.Find("ElectionStatus"));
			// The total label shows the new game at once, while the per-band counters reach their
			// new values only after the wait below.
			Assert.Equal((pragmatic + clean + achievements.GetAchievementByName("MoralCorrupt").Value + 1).ToString(), Label("TotalCount"));
			input.Run("wait 12");

			Assert.Equal((pragmatic + 1).ToString(), Label("PragmaticCount"));
			Assert.Equal(pragmatic + 1, achievements.GetAchievementByName("MoralPragmatic").Value);
			Assert.Equal(clean, achievements.GetAchievementByName("MoralClean").Value);
			// The main-menu button on the compass closes the panel and brings back the title
			// screen with its QuickPlay button.
			input.Run("click MoralCompassMainMenu");
			input.Run("wait 3");
			Assert.Null(GameObject.Find("MoralCompassPanel"));
			Assert.NotNull(GameObject.Find("QuickPlay"));
		}

		[Fact]
		public void TheCollectorReceivesTheCandidatesFiguresAndActionCounts()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			// Commanded opens the command panel for a staff member; a 5,000 campaign is then run
			// with it, and a 1,000 bribe with the second staff member, one action each.
			StaffViewModel staff = StaffActionTests.Commanded(input, out modelCenter);
			CandidateViewModel player = staff.ParentCandidate;
			input.Run("toggle Action3 on");
			input.Run("slide CampaignBudget 5000");
			input.Run("click CampaignGo");
			input.Run("click " + player.StaffList[1].Name);
			input.Run("click Command");
			input.Run("toggle Action6 on");
			input.Run("slide BribeBudget 1000");
			input.Run("click BribeGo");
			// Two couriers hired in all.
			StaffActionTests.Hire(player.StaffList[1], StaffType.Courier);
			StaffActionTests.Hire(player.StaffList[2], StaffType.Courier);
			ToElectionDay(input, modelCenter);

			Dictionary<string, int> counted = Count(input);
			Dictionary<string, string> form = null;
			// The post is answered in real time, frames going on meanwhile.
			for (int i = 0; i < 100 && form == null; ++i) {
				Thread.Sleep(50);
				input.Run("wait 0.1");
				// Looks for the newest form whose id is this campaign's id, so forms from earlier
				// games are ignored.
				form = StatisticsCollector.Instance.Forms.LastOrDefault(received => received["id"] == modelCenter.CampaignId);
			}

			Assert.NotNull(form);
			Assert.Equal(player.Name, form["name"]);
			Assert.Equal(counted["Candidate1Votes"].ToString(), form["reputation"]);
			// "win" comes from comparing the vote totals: "Win" when the player has more votes,
			// "Lose" when fewer, "Tie" when equal.
			Assert.Equal(counted["Candidate1Votes"] > counted["Candidate2Votes"] ? "Win" : counted["Candidate1Votes"] < counted["Candidate2Votes"] ? "Lose" : "Tie", form["win"]);
			Assert.Equal(player.Expenditures.ToString(), form["expenditure"]);
			Assert.Equal("Traits/" + player.Bonuses[0].Id, form["trait"]);
			Assert.Equal("1", form["action_campaign"]);
			Assert.Equal("1", form["action_bribe"]);
			Assert.Equal("0", form["action_raise_funds"]);
			// The two couriers hired above are reported as the count "2".
			Assert.Equal("2", form["staff_courier"]);
		}

		[Fact]
		public void TheAiOptimizationModePlaysGamesBackToBackAndReportsEachCount()
		{
			Variable("AiOptimizationMode", "false", "true");
			// With both sides run by the AI, the optimization mode plays games one after another
			// without any input.
			Variable("Player1Type", "Human", "AI");
			List<float> shares = new List<float>();
			List<int[]> acts = new List<int[]>();
			MainScene.Build();
			ModelCenterViewModel modelCenter = GameObject.Find("TitleScreen").GetComponent<TitleScreenView>().ModelCenter;
			GameSignals.AI_OPTIMIZATION_ELECTION_COUNT_DONE.AddListener(parameters => {
				// Each candidate's acts in the game.
				acts.Add(modelCenter.CandidatesManager.Candidates.Select(candidate => modelCenter.DistrictsManager.CurrentMapDistricts.Sum(district => district.FindActionCount(candidate.Identifier).Value)).ToArray());
				ElectionCountManager count = Common.Query.QuerySystem.Query<ElectionCountManager>("GetElectionCountManager");
				count.ComputeTotalVoters();
				// The two candidates' shares of the total voters are added up; once every voter
				// has been counted, they add up to 1.
				shares.Add(count.ResolvePercentage(modelCenter.CandidatesManager.Candidate1) + count.ResolvePercentage(modelCenter.CandidatesManager.Candidate2));
			});
			TypedInput input = new TypedInput();
			// Up to 120 seconds of game time, stopping after the second game's count has been
			// reported.
			for (int i = 0; i < 120 && shares.Count < 2; ++i) {
				input.Run("wait 1");
			}

			Assert.Equal(2, shares.Count);
			// Each sum must equal 1 to three decimal places, and every candidate must have acted
			// at least once in every game.
			Assert.All(shares, share => Assert.Equal(1, share, 3));
			Assert.All(acts, game => Assert.All(game, count => Assert.True(count > 0)));
		}
}
}
