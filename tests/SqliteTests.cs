/*
 * Checks two database writers against a scratch copy of the shipped SQLite file. CopyOfDatabase
 * puts the copy in a new temporary folder and empties its tables, and Rows reads rows back through
 * plain SqliteConnection queries. The first test points Application.streamingAssetsPath at the
 * copy, steps the engine once so both components run, then waits on a Marker queued behind their
 * work. The second test drives UpdateQTableTransaction directly through a connection. Both tests
 * delete the folder in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Common;
using Game;
using Mistbind;
using Mistbind.Mono;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SqliteTests
	{
		private const string DATABASE = "PoliticalAnimals.mistbind";

		[Fact]
		public void BothSqliteTestsInsertTheirStatesIntoTheStreamingAssetsDatabase()
		{
			// Saved so that the finally block can restore the path every later test reads.
			string original = Application.streamingAssetsPath;
			string folder = CopyOfDatabase();
			Application.streamingAssetsPath = folder;
			try {
				// The engine is reset before the components are added, so the single step below
				// runs only these two.
				Engine.Reset();
				new GameObject("SqliteTest").AddComponent<SqliteTest>();
				new GameObject("ThreadedSqliteTest").AddComponent<ThreadedSqliteTest>();
				// One step at 30 frames per second starts both components, but
				// ThreadedSqliteTest's inserts may still be waiting on the queue after it.
				Engine.Step(1.0f / 30.0f);
				Marker marker = new Marker();
				ThreadedCommandQueue.Instance.Enqueue(marker);
				// The ten-second bound turns a stalled queue into a failed assert rather than a
				// hung test.
				Assert.True(marker.Ran.Wait(TimeSpan.FromSeconds(10)));

				// One row from SqliteTest and ten from the queued ThreadedSqliteTest, each its own GUID.
				List<string> textIds = Rows(folder, "SELECT text_id FROM state");
				// Counting distinct values means a repeated text_id would show up as fewer than
				// 11.
				Assert.Equal(11, new HashSet<string>(textIds).Count);
				// Guid.Parse throws on any text that is not a GUID, which fails the test.
				Assert.All(textIds, textId => Guid.Parse(textId));
			} finally {
				Application.streamingAssetsPath = original;
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void QTableUpdatesMoveTheValueTowardsTheRewardAndRecordTheTransitionOnce()
		{
			string folder = CopyOfDatabase();
			try {
				Connection connection = new MonoDatabase(Path.Combine(folder, DATABASE)).RequestConnection();
				connection.Open();
				// The same update runs twice in separate transactions, so the second run must
				// reuse the qstate rows and the transition written by the first.
				for (int i = 0; i < 2; i++) {
					connection.Begin();
					new UpdateQTableTransaction("Day1", "Day2", "Rally", "Votes", 1.0f, 0.5f).Execute(connection);
					connection.Commit();
				}
				connection.Close();

				// 0 + 0.5 * (1 + 0 - 0) = 0.5, then 0.5 + 0.5 * (1 + 0 - 0.5) = 0.75; Day2 has no actions yet.
				Assert.Equal(new[] { "1,Day1", "2,Day2" }, Rows(folder, "SELECT id || ',' || text_id FROM qstate ORDER BY id"));
				// Two updates of the same pair leave one row, holding the accumulated 0.75.
				Assert.Equal(new[] { "1,Rally,Votes,0.75" }, Rows(folder, "SELECT state_id || ',' || action || ',' || reward_model || ',' || value FROM qstate_action"));
				Assert.Equal(new[] { "1,2,Rally" }, Rows(folder, "SELECT from_state || ',' || to_state || ',' || action FROM qstate_transition"));
			} finally {
				Directory.Delete(folder, true);
			}
		}

		private static string CopyOfDatabase()
		{
			// A random name keeps each copy apart from other runs and from leftover folders.
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			// The copy comes from the current streamingAssetsPath, so it is taken before the first
			// test swaps that path.
			File.Copy(Path.Combine(Application.streamingAssetsPath, DATABASE), Path.Combine(folder, DATABASE));
			Empty(folder);
			return folder;
		}

		// Other tests' opponents write to the output's copy of the file, so the copy is emptied as shipped.
		internal static void Empty(string folder)
		{
			// Clearing sqlite_sequence restarts the AUTOINCREMENT ids at 1, which the "1,Day1" and
			// "2,Day2" assertions rely on.
			foreach (string table in new[] { "state", "qstate", "qstate_action", "qstate_transition", "sqlite_sequence" }) {
				Rows(folder, "DELETE FROM " + table);
			}
		}

		/// <summary>
		/// Runs any statement on a fresh connection and returns the first column of each row as
		/// text. Empty uses it for DELETE statements, which return no rows.
		/// </summary>
		internal static List<string> Rows(string folder, string sql)
		{
			List<string> rows = new List<string>();
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(folder, DATABASE))) {
				connection.Open();
				using (SqliteCommand command = new SqliteCommand(sql, connection))
				using (SqliteDataReader reader = command.ExecuteReader()) {
					while (reader.Read()) {
						rows.Add(reader[0].ToString());
					}
				}
			}
			return rows;
		}

		// Queued last, it runs once every command queued before it has run.
		private class Marker : Command
		{
			/// <summary>
			/// Set by Execute on whichever thread runs the queue while the test thread blocks on
			/// it.
			/// </summary>
			public readonly ManualResetEventSlim Ran = new ManualResetEventSlim();

			public void Execute()
			{
				Ran.Set();
			}
		}
	}
}
