/*
 * Runs the opponent's AI in quick-play games, each on its own copy of the streaming assets, and
 * checks how it moves, which strategy it picks, what it spends, how it finds paths and what it
 * writes to the Q-table. The constructor copies the data files to a temporary folder and points
 * Application.streamingAssetsPath there. Dispose drains the threaded command queue, then restores
 * the path and deletes the folder. Tests play through TypedInput and watch GameSignals with
 * listeners that are removed in finally blocks. They read the SQLite file directly through Rows,
 * and since Q-table updates run on the command queue, a test calls Drain before it reads them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.Query;
using Example;
using Game;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class AiTests : IDisposable
	{
		/// <summary>
		/// File name of the SQLite database inside the copied folder, opened by Rows.
		/// </summary>
		private const string DATABASE = "PoliticalAnimals.mistbind";

		/// <summary>
		/// Captured when the instance is created, before the constructor repoints the path, so
		/// Dispose can put it back.
		/// </summary>
		private readonly string original = Application.streamingAssetsPath;
		/// <summary>
		/// A fresh random name under the temp directory for each test instance, so parallel or
		/// repeated runs never share files.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		// Each test runs on its own copy of the game's data, so the Q-table starts empty.
		public AiTests()
		{
			Directory.CreateDirectory(folder);
			// Only top-level files are copied, because Directory.GetFiles does not recurse into
			// subfolders.
			foreach (string file in Directory.GetFiles(original)) {
				File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
			}
			// From here on the game loads its variables and database from the copy, so edits made
			// by a test never touch the real assets.
			Application.streamingAssetsPath = folder;
			SqliteTests.Empty(folder);
		}

		public void Dispose()
		{
			// Waiting for queued updates first means none of them is still pending when the folder
			// holding the database is deleted.
			Drain();
			Application.streamingAssetsPath = original;
			Directory.Delete(folder, true);
		}

		private static CandidateViewModel Opponent(ModelCenterViewModel modelCenter)
		{
			// Candidate2 is the AI side in these tests, and Candidate1 is the human player.
			return modelCenter.CandidatesManager.Candidate2;
		}

		private static void EndTurn(TypedInput input)
		{
			// Ends the player's turn, then lets ten seconds of game time pass so the opponent's
			// whole turn can play out.
			input.Run("click EndTurn");
			input.Run("wait 10");
		}

		// Returns once every Q-table update queued so far has run.
		private static void Drain()
		{
			ManualResetEventSlim done = new ManualResetEventSlim();
			ThreadedCommandQueue.Instance.Enqueue(new Marker(done));
			// Fails the test if the marker has not run within ten seconds, rather than hanging.
			Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
		}

		private List<string> Rows(string sql, params (string, object)[] parameters)
		{
			List<string> rows = new List<string>();
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(folder, DATABASE))) {
				connection.Open();
				using (SqliteCommand command = new SqliteCommand(sql, connection)) {
					foreach ((string name, object value) in parameters) {
						command.Parameters.AddWithValue(name, value);
					}
					using (SqliteDataReader reader = command.ExecuteReader()) {
						while (reader.Read()) {
							rows.Add(reader[0].ToString());
						}
					}
				}
			}
			return rows;
		}

		// What the districts hold: voters, patrons, concerns, funds, bribes and scandals.
		private static string Footprint(ModelCenterViewModel modelCenter)
		{
			// Districts are joined with ";" and each district's values with ",", giving for
			// example "40,60,55,0;…". A change to any single value in any district changes the
			// string, which is how the first test detects that the opponent acted.
			return string.Join(";", modelCenter.DistrictsManager.CurrentMapDistricts.Select(district => string.Join(",",
				district.ReputationCollection.Select(reputation => reputation.Value).Concat(district.Patrons.SelectMany(patron => patron.Relationships.Select(relationship => relationship.Value)))
				.Concat(district.Concerns.Select(concern => concern.Value)).Concat(district.Funds.Select(funds => funds.Available))
				.Concat(district.Scandals.Select(scandal => scandal.TokenCount)).Concat(new[] { district.BribeCount }))));
		}

		[Fact]
		public void AfterEndTurnTheOpponentMovesFromNeighbourToNeighbourAndActsThenTheTurnComesBack()
		{
			// The opponent goes by its Q-table all but always.
			string variables = Path.Combine(folder, "GameVariables.xml");
			// String.Replace needs this exact text; if the attribute is written any other way, the
			// file is saved back unchanged and the rate stays as it was.
			File.WriteAllText(variables, File.ReadAllText(variables).Replace("\"Player1ExploitationRate\" value=\"0.5\"", "\"Player1ExploitationRate\" value=\"0.99\""));
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel opponent = Opponent(modelCenter);
			// A bribe in the district farthest from the opponent's home is worth the most to it.
			DistrictViewModel far = modelCenter.DistrictsManager.CurrentMapDistricts.OrderBy(district => CoreUtils.GetDistance(opponent.StartingDistrict, district.Identifier)).Last();
			// The state key is derived from the opponent and that district, so the rows inserted
			// next are what the AI looks up there.
			string state = QTableStateData.ResolveTextId(opponent, far);
			Rows("INSERT INTO qstate (text_id) VALUES (@textId)", ("@textId", state));
			foreach (string model in new[] { "FundsSource", "JustBailiwick", "SecureBailiwick", "Harass", "FullyOwned", "Secure" }) {
				// Since the Q-table starts empty, the SELECT finds just the one state row inserted
				// above, giving that state a Bribe value of 100 under each of the six reward
				// models.
				Rows("INSERT INTO qstate_action (state_id, action, reward_model, value) SELECT id, 'Bribe', @model, 100 FROM qstate WHERE text_id = @textId", ("@model", model), ("@textId", state));
			}
			// Tracks each staff member's last known district so that every move or hop can be
			// checked against the district it left.
			Dictionary<StaffViewModel, string> at = opponent.StaffList.ToDictionary(staff => staff, staff => staff.CurrentDistrict);
			List<string> steps = new List<string>();
			Common.Signal.SignalListener moved = parameters => {
				StaffViewModel staff = (StaffViewModel)parameters.GetParameter("StaffViewModel");
				// Every single step must land on a neighbour of the previous district; a jump of
				// two or more districts fails the test inside the signal.
				Assert.Contains(staff.CurrentDistrict, CoreUtils.GetDistrictViewModel(at[staff]).Neighbors);
				steps.Add(at[staff] + ">" + staff.CurrentDistrict);
				at[staff] = staff.CurrentDistrict;
			};
			// Moves and hops share one listener, so both kinds of step are recorded in the same
			// order.
			GameSignals.EXECUTE_MOVE.AddListener(moved);
			GameSignals.EXECUTE_HOP.AddListener(moved);
			string footprint = Footprint(modelCenter);
			int days = modelCenter.CandidatesManager.CampaignManager.DayCount;
			try {
				EndTurn(input);
			} finally {
				// Removed even if EndTurn throws, so the assertions inside the listener cannot
				// fire in later tests.
				GameSignals.EXECUTE_MOVE.RemoveListener(moved);
				GameSignals.EXECUTE_HOP.RemoveListener(moved);
			}

			Assert.NotEmpty(steps);
			Assert.NotEqual(footprint, Footprint(modelCenter));
			// The turn has returned to the player once Candidate1 is the current candidate again.
			Assert.Same(modelCenter.CandidatesManager.Candidate1, modelCenter.CandidatesManager.CurrentCandidate);
			// One full round (the player's turn, then the opponent's) uses up one day, for example
			// 14 days left become 13.
			Assert.Equal(days - 1, modelCenter.CandidatesManager.CampaignManager.DayCount);
		}

		// The strategy of the turn's first plan.
		private static string FirstStrategy(string log)
		{
			// First throws if no line matches, which fails the test when no plan was logged. The
			// matching line is either exactly "FundsSource", or starts with "Strategy: " or
			// "Harass".
			return log.Split('\n').First(line => line == "FundsSource" || line.StartsWith("Strategy: ") || line.StartsWith("Harass"));
		}

		private static string CaptureLog(Action run)
		{
			TextWriter error = Console.Error;
			StringWriter log = new StringWriter();
			// The AI's planning log is written to Console.Error, so standard error is redirected
			// to a StringWriter for the duration of run.
			Console.SetError(log);
			try {
				run();
			} finally {
				// Restored in finally so that a failing run leaves standard error working for the
				// tests that follow.
				Console.SetError(error);
			}
			return log.ToString();
		}

		[Fact]
		public void TheStrategyFollowsTheStandingAndTheOpponentsActionsWriteTheQTable()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel opponent = Opponent(modelCenter);
			// With no district's donors to give it anything, it looks for funds first.
			int[] available = modelCenter.DistrictsManager.CurrentMapDistricts.Select(district => district.FindFunds(opponent.Identifier).Available).ToArray();
			foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts) {
				district.FindFunds(opponent.Identifier).Available = 0;
			}
			Assert.Equal("FundsSource", FirstStrategy(CaptureLog(() => EndTurn(input))));

			// Holding every voter of every district, it secures them, or without a way to settle scandals keeps them all.
			for (int i = 0; i < available.Length; ++i) {
				// Restoring the funds takes away the lack of money as a reason, so the second plan
				// depends only on the standing that is set next.
				modelCenter.DistrictsManager.CurrentMapDistricts[i].FindFunds(opponent.Identifier).Available = available[i];
			}
			foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts) {
				// The player (opponent.Opponent) holds no voters, and the AI holds each district's
				// whole population.
				district.FindReputation(opponent.Opponent.Identifier).Value = 0;
				district.FindReputation(opponent.Identifier).Value = district.Population;
			}
			// The expected strategy hinges on this: with a Settle unique action or a Lawyer on
			// staff it expects Secure, otherwise FullyOwned.
			bool canSettle = opponent.UniqueAction == "Settle" || opponent.GetStaffWithType(StaffType.Lawyer) != null;
			Assert.Equal(canSettle ? "Strategy: Secure" : "Strategy: FullyOwned", FirstStrategy(CaptureLog(() => EndTurn(input))));

			// The Q-table writes from the turn are queued, so the database is read only after they
			// have all run.
			Drain();
			// An action in a district held whole, scandal-free, is worth 1 to the Secure model, so its value rises from 0.
			Assert.Contains(Rows("SELECT value FROM qstate_action WHERE reward_model = 'Secure'"), value => double.Parse(value, System.Globalization.CultureInfo.InvariantCulture) > 0);
			// At least one state transition must have been recorded during these two turns.
			Assert.NotEmpty(Rows("SELECT action FROM qstate_transition"));
		}

		[Fact]
		public void EachStaffMembersBudgetIsTheMoneyLeftAfterSalaries()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel opponent = Opponent(modelCenter);
			List<int> checkedBudgets = new List<int>();
			// A rally, a campaign or a gift takes the whole budget, at most 20,000, so what is left after it is what planning saw less the budget.
			Common.Signal.SignalListener spent = parameters => {
				int budget = (int)parameters.GetParameter("Budget");
				// The signal fires after the spending, so the money held when planning is rebuilt
				// by adding the budget back.
				int before = opponent.Money + budget;
				int salaries = opponent.TotalStaffDailySalary;
				// For example, with 30,000 before and 4,000 in salaries the budget is capped at
				// 20,000; with 12,000 it is 8,000; with 3,000 it is 0.
				Assert.Equal(before < salaries ? 0 : Math.Min(20000, before - salaries), budget);
				checkedBudgets.Add(budget);
			};
			foreach (Common.Signal.Signal signal in new[] { GameSignals.EXECUTE_RALLY, GameSignals.EXECUTE_CAMPAIGN, GameSignals.EXECUTE_GIFT }) {
				signal.AddListener(spent);
			}
			try {
				// At most three turns are played, stopping after the first turn in which any
				// budgeted action was seen; the test fails if none was seen.
				for (int day = 0; day < 3 && checkedBudgets.Count == 0; ++day) {
					EndTurn(input);
				}
			} finally {
				foreach (Common.Signal.Signal signal in new[] { GameSignals.EXECUTE_RALLY, GameSignals.EXECUTE_CAMPAIGN, GameSignals.EXECUTE_GIFT }) {
					signal.RemoveListener(spent);
				}
			}
			Assert.NotEmpty(checkedBudgets);
		}

		[Fact]
		public void WithNoMoneyTheOpponentsStaffTakeNoActionThatNeedsABudget()
		{
			// No event brings it money either.
			string variables = Path.Combine(folder, "GameVariables.xml");
			File.WriteAllText(variables, File.ReadAllText(variables).Replace("\"EventsEnabled\" value=\"true\"", "\"EventsEnabled\" value=\"false\""));
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel opponent = Opponent(modelCenter);
			// The sum of the opponent's action counts over every district, so any action it takes
			// raises this total.
			Func<int> acts = () => modelCenter.DistrictsManager.CurrentMapDistricts.Sum(district => district.FindActionCount(opponent.Identifier).Value);
			int unbudgeted = 0;
			Common.Signal.SignalListener counted = parameters => unbudgeted++;
			// These three actions need no budget, so they are the only ones the opponent may take
			// while it has no money.
			Common.Signal.Signal[] unbudgetedActions = { GameSignals.EXECUTE_RAISE_FUNDS, GameSignals.EXECUTE_PEOPLE_POWER, GameSignals.EXECUTE_HOP };
			foreach (Common.Signal.Signal signal in unbudgetedActions) {
				signal.AddListener(counted);
			}
			int before = acts();
			try {
				for (int day = 0; day < 3; ++day) {
					// With no funds to raise either, the money stays 0 all the turn.
					opponent.Money = 0;
					foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts) {
						// Zeroing the donor funds in every district stops a fund raise from
						// bringing money in during the turn.
						district.FindFunds(opponent.Identifier).Available = 0;
					}
					EndTurn(input);
				}
			} finally {
				foreach (Common.Signal.Signal signal in unbudgetedActions) {
					signal.RemoveListener(counted);
				}
			}
			// The rise in action counts must equal the number of budget-free actions signalled, so
			// any budgeted action makes the two numbers differ.
			Assert.Equal(unbudgeted, acts() - before);
		}

		private static DistrictIslandView NextStep(DistrictViewModel start, DistrictViewModel destination, CandidateViewModel candidate)
		{
			// Asks the query system for the first district on a path from start to destination for
			// the given candidate, where the candidate's identity decides which blockades apply.
			IQueryRequest request = QuerySystem.Start("ResolveNextDistrictPath");
			request.AddParameter("DistrictViewStart", CoreUtils.GetDistrictIslandView(start.Identifier));
			request.AddParameter("DistrictViewDestination", CoreUtils.GetDistrictIslandView(destination.Identifier));
			request.AddParameter("CandidateId", candidate.Identifier);
			return QuerySystem.Complete<DistrictIslandView>(request);
		}

		[Fact]
		public void ThePathStartsWithANeighbourAndGoesAroundWhatTheOtherSideBlockades()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel opponent = Opponent(modelCenter);
			ModelCollection<DistrictViewModel> districts = modelCenter.DistrictsManager.CurrentMapDistricts;
			// Two districts two steps apart with two ways between them.
			var pair = districts.SelectMany(start => districts.Where(end => end != start && !start.Neighbors.Contains(end.Identifier))
				.Select(end => (start, end, middles: start.Neighbors.Where(id => end.Neighbors.Contains(id)).ToList()))).First(found => found.middles.Count >= 2);

			string first = NextStep(pair.start, pair.end, opponent).District.Identifier;
			// The first step from start must be one of the shared neighbours, since that is the
			// shortest way to the destination.
			Assert.Contains(first, pair.middles);
			DistrictViewModel blocked = first.GetDistrictViewModel();
			blocked.Blocked = true;
			// The blockade belongs to the player (the opponent's opponent), so it must stop the AI
			// but not the player.
			blocked.BlockedBy = opponent.Opponent.Identifier;
			string around = NextStep(pair.start, pair.end, opponent).District.Identifier;
			// The AI must step to a different neighbour of start than the blockaded one.
			Assert.NotEqual(first, around);
			Assert.Contains(around, pair.start.Neighbors);
			// The side that blockades passes through.
			Assert.Contains(NextStep(pair.start, pair.end, opponent.Opponent).District.Identifier, pair.middles);
		}

		/// <summary>
		/// A queued command whose only job is to set the event, which tells Drain that the queue
		/// has reached it.
		/// </summary>
		private class Marker : Command
		{
			private readonly ManualResetEventSlim done;

			public Marker(ManualResetEventSlim done)
			{
				this.done = done;
			}

			public void Execute()
			{
				done.Set();
			}
		}
	}
}
