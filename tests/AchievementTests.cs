/*
 * Checks achievements end to end against a temporary copy of the streaming assets folder. The
 * constructor prepares that copy, and Dispose waits for queued background work before it restores
 * the real path and deletes the folder. Each test builds the main scene and drives it through
 * TypedInput commands. It earns achievements by dispatching the shared TRACK_ACHIEVEMENTS signal.
 * It then checks the outcome in on-screen labels and button states, in the copied Achievements.db
 * and in Steam's achievement flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.Query;
using Common.Signal;
using Example;
using Game;
using Mono.Data.Sqlite;
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.StaffActionTests;

namespace Tests
{
	public class AchievementTests : IDisposable
	{
		private readonly string original = Application.streamingAssetsPath;
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		// Each test runs on its own copy of the game's data, no achievement earned, content locking on.
		public AchievementTests()
		{
			Directory.CreateDirectory(folder);
			foreach (string file in Directory.GetFiles(original)) {
				File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
			}
			string variables = Path.Combine(folder, "GameVariables.xml");
			// This is a plain text replace, not XML parsing, so it changes the setting only where
			// it appears exactly as quoted here.
			File.WriteAllText(variables, File.ReadAllText(variables).Replace("\"EnableContentLocking\" value=\"false\"", "\"EnableContentLocking\" value=\"true\""));
			// Rows opens the copied database by path, so the reset happens before the game is
			// pointed at the copy.
			Rows("UPDATE achievements SET value = 0");
			Application.streamingAssetsPath = folder;
		}

		public void Dispose()
		{
			// Draining first lets queued work finish against the copy before the folder is
			// deleted.
			Drain();
			Application.streamingAssetsPath = original;
			Directory.Delete(folder, true);
		}

		private static void Drain()
		{
			ManualResetEventSlim done = new ManualResetEventSlim();
			// The marker goes onto the queue behind any pending work, and its Set runs once the
			// queue reaches it.
			ThreadedCommandQueue.Instance.Enqueue(new DelegateCommand(done.Set));
			// The test fails if the queue has not reached the marker within ten seconds.
			Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
		}

		private List<string> Rows(string sql)
		{
			List<string> rows = new List<string>();
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(folder, "Achievements.db"))) {
				connection.Open();
				using (SqliteCommand command = new SqliteCommand(sql, connection))
				using (SqliteDataReader reader = command.ExecuteReader()) {
					while (reader.Read()) {
						// Only the first column of each row is kept, as text, so the query in the
						// first test yields ["1"].
						rows.Add(reader[0].ToString());
					}
				}
			}
			return rows;
		}

		private static void Earn(string name)
		{
			Signal signal = GameSignals.TRACK_ACHIEVEMENTS;
			// The signal is a shared static, so parameters left by an earlier dispatch are cleared
			// before Name is added.
			signal.ClearParameters();
			signal.AddParameter("Name", name);
			signal.Dispatch();
		}

		private static bool Interactable(string name)
		{
			// GameObject.Find gives null when nothing has that name, so a missing button throws
			// here instead of returning false.
			return GameObject.Find(name).GetComponent<Button>().interactable;
		}

		[Fact]
		public void AnAchievementTrackedToItsMaximumIsEarnedWrittenBackAndMirroredToSteam()
		{
			TypedInput input = new TypedInput();
			MainScene.Build();
			input.Run("click ShowAchievements");
			Assert.Contains("Win with clean hands: 0/1\n", Label("Achievements"));
			Earn("MoralClean");
			// The panel is reopened after a wait so that it shows the count as it stands after
			// tracking.
			input.Run("wait 1");
			input.Run("click ShowAchievements");

			Assert.Contains("Win with clean hands: 1/1 (earned)", Label("Achievements"));
			// The write back goes through the background queue, so that queue is drained before
			// the row is read.
			Drain();
			Assert.Equal(new[] { "1" }, Rows("SELECT value FROM achievements WHERE name = 'MoralClean'"));
			bool achieved;
			SteamUserStats.GetAchievement("ACH_MORAL_CLEAN", out achieved);
			Assert.True(achieved);
		}

		[Fact]
		public void WithContentLockingACharacterOrMapWhoseAchievementIsNotEarnedIsShownLockedAndSkippedByRandom()
		{
			TypedInput input = new TypedInput();
			MainScene.Build();
			input.Run("click NewGame");
			input.Run("wait 3");
			input.Run("click NextCandidate");
			// A locked candidate's story is three newlines followed by the UnlockedWith text, with
			// the achievement name filled in.
			Assert.Equal(string.Format("\n\n\n" + LocalizationCenter.GetTranslation("UnlockedWith"), "MoralClean"), Label("Story"));
			Assert.False(Interactable("CandidateNext"));
			// Each of the five random picks must land on an unlocked candidate, because
			// CandidateNext has to be interactable after every pick.
			for (int i = 0; i < 5; ++i) {
				input.Run("click RandomCandidate");
				Assert.True(Interactable("CandidateNext"));
			}
			input.Run("click CandidateNext");

			// Steps through the maps until one shows a LockedText object; this assumes at least
			// one map is locked.
			while (GameObject.Find("LockedText") == null) {
				input.Run("click NextMap");
			}
			// Unlike the candidate story, the map's locked label has no leading newlines.
			Assert.Equal(string.Format(LocalizationCenter.GetTranslation("UnlockedWith"), "MoralPragmatic"), Label("LockedText"));
			Assert.False(Interactable("MapNext"));
			for (int i = 0; i < 5; ++i) {
				input.Run("click RandomMap");
				Assert.Null(GameObject.Find("LockedText"));
			}

			// Quick Play's random map skips the locked ones too.
			Assert.All(Enumerable.Range(0, 20).Select(i => QuerySystem.Query<DistrictSetData>("GetRandomDistrictSetData")), districtSet => Assert.False(districtSet.IsUnlockedWithAchievement));

			Earn("MoralPragmatic");
			// Stops on a map that still shows as locked or on one whose name contains Highland;
			// MapNext must then be interactable, so the stop has to be on an unlocked map.
			while (GameObject.Find("LockedText") == null && !Label("MapName").Contains("Highland")) {
				input.Run("click NextMap");
			}
			Assert.True(Interactable("MapNext"));
		}
	}
}
