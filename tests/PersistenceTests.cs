/*
 * Saves a game through the save/load panel into a temporary folder, loads it into a fresh quick
 * game, and compares a text snapshot of the state taken before and after. The constructor points
 * Application.persistentDataPath at a random folder for each test, and Dispose restores the path
 * and deletes the folder. Further tests follow the IsLoadingGame query across the setup signals,
 * check that terror and blockade counts are not counted a second time on load, and check what a
 * missing or empty slot does.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Query;
using Example;
using Game;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class PersistenceTests : IDisposable
	{
		/// <summary>
		/// Captured when the test object is constructed, before the constructor changes the path,
		/// so Dispose can put it back.
		/// </summary>
		private readonly string original = Application.persistentDataPath;
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		// Each test saves into a folder of its own.
		public PersistenceTests()
		{
			Application.persistentDataPath = folder;
		}

		public void Dispose()
		{
			Application.persistentDataPath = original;
			// The folder only exists if something was saved, as the empty slot test shows.
			if (Directory.Exists(folder)) {
				Directory.Delete(folder, true);
			}
		}

		private static void EndTurn(TypedInput input)
		{
			input.Run("click EndTurn");
			input.Run("wait 10");
		}

		private static void Save(TypedInput input, string slot)
		{
			input.Run("click SaveLoad");
			input.Run("toggle Save" + slot + " on");
			input.Run("click SaveGo");
		}

		private static void Load(TypedInput input, string slot)
		{
			input.Run("click SaveLoad");
			input.Run("toggle Load" + slot + " on");
			input.Run("click LoadGo");
		}

		private static bool IsLoadingGame()
		{
			return QuerySystem.Query<bool>("IsLoadingGame");
		}

		private static string Join<T>(IEnumerable<T> items, Func<T, object> text)
		{
			return string.Join(",", items.Select(item => text(item)));
		}

		// What a saved game carries on with: the day, the map, both candidates with their staff, and each district's state.
		private static string Snapshot(ModelCenterViewModel modelCenter)
		{
			IEnumerable<string> candidates = modelCenter.CandidatesManager.Candidates.Select(candidate => string.Join(" ", candidate.Identifier, candidate.Name, candidate.CharacterId,
				candidate.UniqueAction, candidate.StartingDistrict, candidate.Money, candidate.CommandPoints, candidate.CorruptionPoints, candidate.ScandalousActionCount,
				Join(candidate.Bonuses, bonus => bonus.Id), Join(candidate.Issues, issue => issue.Name + "=" + issue.Value),
				Join(candidate.StaffList, staff => staff.Name + ":" + staff.Type + "@" + staff.CurrentDistrict + "/" + staff.Salary)));
			IEnumerable<string> districts = modelCenter.DistrictsManager.CurrentMapDistricts.Select(district => string.Join(" ", district.Identifier, district.Population,
				district.Blocked, district.BlockedBy, district.BlockedCount, Join(district.ReputationCollection, reputation => reputation.CandidateId + "=" + reputation.Value),
				Join(district.Concerns, concern => concern.Name + "=" + concern.Value), Join(district.Patrons, patron => patron.Name + ":" + Join(patron.Relationships, relationship => relationship.Value)),
				Join(district.Scandals, scandal => scandal.TokenCount + "/" + scandal.DisplayCount), Join(district.Funds, funds => funds.Available + "/" + funds.Limit)));
			string day = "Day " + QuerySystem.Query<int>("GetDayNumber") + " of " + modelCenter.CandidatesManager.CampaignManager.TotalDays;
			// The day line comes first, so the tests can check the day with StartsWith.
			return string.Join("\n", new[] { day, modelCenter.DistrictsManager.SelectedDistrictSet, modelCenter.OpponentAction }.Concat(candidates).Concat(districts));
		}

		[Fact]
		public void AGameSavedOnItsThirdDayLoadsIntoANewQuickGameAsItWasAndPlaysOn()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			// Two ended turns take the game from day 1 to day 3.
			EndTurn(input);
			EndTurn(input);
			string saved = Snapshot(modelCenter);
			Save(input, "Slot2");
			Assert.StartsWith("Day 3 of 14", saved);
			Assert.True(File.Exists(Path.Combine(folder, "Saves", "Slot2.xml")));
			// Once the save is written, the matching load slot is listed under its name.
			Assert.Equal("Slot2", StaffActionTests.Label("LoadSlot2"));

			// A new quick game starts again at day 1, so a matching snapshot after loading can
			// only come from the save.
			modelCenter = QuickPlayTests.QuickPlay(input);
			Assert.StartsWith("Day 1 of 14", Snapshot(modelCenter));
			Load(input, "Slot2");
			// The flag is raised as soon as LoadGo is clicked and is down again once the wait has
			// let the load finish.
			Assert.True(IsLoadingGame());
			input.Run("wait 10");

			Assert.False(IsLoadingGame());
			Assert.True(QuerySystem.Query<bool>("IsGameSetupFinished"));
			Assert.Equal(saved, Snapshot(modelCenter));
			Assert.Same(modelCenter.CandidatesManager.Candidate1, modelCenter.CandidatesManager.CurrentCandidate);
			Assert.Equal(modelCenter.CandidatesManager.Candidate1.StaffList[1].Name + " (" + modelCenter.CandidatesManager.Candidate1.StaffList[1].Type + ") in "
				+ modelCenter.CandidatesManager.Candidate1.StaffList[1].CurrentDistrict, StaffActionTests.Label(modelCenter.CandidatesManager.Candidate1.StaffList[1].Name));
			// The loaded game keeps counting from its saved day, 3, so one more turn gives day 4.
			EndTurn(input);
			Assert.Equal(4, QuerySystem.Query<int>("GetDayNumber"));
		}

		[Fact]
		public void TheLoadingFlagHoldsFromTheLoadUntilTheMapsStateIsRestored()
		{
			TypedInput input = new TypedInput();
			List<string> heard = new List<string>();
			// The listeners are added after the scene is built and before QuickPlay is clicked, so
			// they also hear the quick game's own setup.
			QuickPlayTests.QuickPlay(input, () => {
				GameSignals.CANDIDATES_INITIALIZED.AddListener(parameters => heard.Add("candidates " + IsLoadingGame()));
				GameSignals.PROCESS_LOAD_AFTER_MAP_LOADED.AddListener(parameters => heard.Add("map " + IsLoadingGame()));
				GameSignals.GAME_SETUP_FINISHED.AddListener(parameters => heard.Add("finished " + IsLoadingGame()));
			});
			Save(input, "Slot1");
			Load(input, "Slot1");
			input.Run("wait 10");

			// The quick game's setup, then the load's: the flag is down once the map's state is restored.
			Assert.Equal(new[] { "candidates False", "finished False", "candidates True", "map True", "finished False" }, heard);
		}

		[Fact]
		public void ALoadedTurnStartsAgainWithTheThreatsAndBlockadesItsStartHadAlreadyCounted()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
			// As the player's turn began: its staff member scared for two more turns, its blockade of the opponent's home for two; the opponent's staff member, whose turn is to come, for two.
			candidates.Candidate1.StaffList[1].TerrorCount = 2;
			candidates.Candidate1.StaffList[1].Terrorized = true;
			candidates.Candidate2.StaffList[1].TerrorCount = 2;
			candidates.Candidate2.StaffList[1].Terrorized = true;
			DistrictViewModel blockaded = modelCenter.DistrictsManager.CurrentMapDistricts.Single(district => district.Identifier == candidates.Candidate2.StartingDistrict);
			blockaded.Blocked = true;
			blockaded.BlockedBy = candidates.Candidate1.Identifier;
			blockaded.BlockedCount = 2;
			Save(input, "Slot1");
			Load(input, "Slot1");
			input.Run("wait 10");

			// After loading, both counts are still 2, so the turn that starts again does not count
			// the threats down a second time.
			Assert.Equal(new[] { "2 True", "2 True" }, candidates.Candidates.Select(candidate => candidate.StaffList[1].TerrorCount + " " + candidate.StaffList[1].Terrorized));
			blockaded = modelCenter.DistrictsManager.CurrentMapDistricts.Single(district => district.Identifier == candidates.Candidate2.StartingDistrict);
			// The blockade is still held by the player and still has 2 turns to run.
			Assert.True(blockaded.IsBlockadedBy(candidates.Candidate1.Identifier));
			Assert.Equal(2, blockaded.BlockedCount);
		}

		[Fact]
		public void NothingIsSavedWithoutAChosenSlotAndAnEmptySlotDoesNotLoad()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			input.Run("click SaveLoad");
			// SaveGo with no slot chosen writes nothing: no Saves folder, and no load slot
			// appears.
			input.Run("click SaveGo");
			Assert.False(Directory.Exists(Path.Combine(folder, "Saves")));
			Assert.Null(GameObject.Find("LoadSlot1"));

			input.Run("toggle SaveSlot3 on");
			// Slot 3 holds no save, so LoadGo starts no load and the load panel stays open.
			input.Run("click LoadGo");
			Assert.False(IsLoadingGame());
			Assert.NotNull(GameObject.Find("LoadPanel"));
			Assert.Equal("Slot3", StaffActionTests.Label("SaveSlot3"));
		}
	}
}
