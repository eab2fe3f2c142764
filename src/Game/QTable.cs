/*
 * Reads and writes a SQLite Q-table database in the streaming assets. Reads open a fresh
 * connection on the calling thread and return action values. Writes are wrapped as commands on a
 * threaded queue, and each command opens its own connection inside a transaction.
 */
using System.Collections.Generic;
using System.Globalization;

using Common;
using Mistbind;
using Mistbind.Mono;
using UnityEngine;

namespace Game
{
	// The Q-table file under StreamingAssets: the values of the actions in a state for a reward model, read at once, and the updates, run in order on the background queue.
	public static class QTable
	{
		private const string FILE_NAME = "PoliticalAnimals.mistbind";

		/// <summary>
		/// Joins each state to its action rows, filtered by the state's text id and the reward
		/// model's name, both bound as parameters.
		/// </summary>
		private const string SELECT_VALUES = "SELECT qstate_action.action, qstate_action.value FROM qstate_action JOIN qstate ON qstate.id = qstate_action.state_id WHERE qstate.text_id = @textId AND qstate_action.reward_model = @rewardModel";

		public static string FilePath
		{
			get { return Application.streamingAssetsPath + "/" + FILE_NAME; }
		}

		public static Dictionary<string, float> ReadValues(string textId, string rewardModel)
		{
			Dictionary<string, float> values = new Dictionary<string, float>();
			Connection connection = new MonoDatabase(FilePath).RequestConnection();
			connection.Open();
			try
			{
				using (var command = new Mono.Data.Sqlite.SqliteCommand(SELECT_VALUES, connection.RawConnection))
				{
					command.Parameters.AddWithValue("@textId", textId);
					command.Parameters.AddWithValue("@rewardModel", rewardModel);
					using (var reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							// If an action appears twice, the last value read is kept. Values are
							// converted with the invariant culture.
							values[reader[0].ToString()] = System.Convert.ToSingle(reader[1], CultureInfo.InvariantCulture);
						}
					}
				}
			}
			finally
			{
				// Closing in finally releases the connection even when the query throws.
				connection.Close();
			}
			return values;
		}

		public static void Enqueue(Transaction transaction)
		{
			ThreadedCommandQueue.Instance.Enqueue(new TransactionCommand(transaction));
		}

		// A transaction on its own connection, undone when it fails.
		private class TransactionCommand : Command
		{
			private readonly Transaction transaction;

			public TransactionCommand(Transaction transaction)
			{
				this.transaction = transaction;
			}

			public void Execute()
			{
				Connection connection = new MonoDatabase(FilePath).RequestConnection();
				connection.Open();
				try
				{
					connection.Begin();
					transaction.Execute(connection);
					connection.Commit();
				}
				catch
				{
					connection.Rollback();
					// After the rollback, the exception is rethrown so the failure still reaches
					// the caller of Execute.
					throw;
				}
				finally
				{
					connection.Close();
				}
			}
		}
	}
}
