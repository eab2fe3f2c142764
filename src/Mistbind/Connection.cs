using Mono.Data.Sqlite;

namespace Mistbind
{
	public class Connection
	{
		private readonly SqliteConnection rawConnection;
		private bool inTransaction;

		public Connection(SqliteConnection rawConnection)
		{
			this.rawConnection = rawConnection;
		}

		public SqliteConnection RawConnection
		{
			get
			{
				return rawConnection;
			}
		}

		public void Open()
		{
			rawConnection.Open();
		}

		public void Close()
		{
			rawConnection.Close();
		}

		// Transactions are plain SQL statements, so commands made on RawConnection join them.
		public void Begin()
		{
			ExecuteNonQuery("BEGIN TRANSACTION");
			inTransaction = true;
		}

		public void Commit()
		{
			ExecuteNonQuery("COMMIT");
			inTransaction = false;
		}

		// Only a transaction begun here is rolled back, so a failed Begin leaves its own error standing.
		public void Rollback()
		{
			if (inTransaction) {
				inTransaction = false;
				ExecuteNonQuery("ROLLBACK");
			}
		}

		public int ExecuteNonQuery(string sql)
		{
			using (SqliteCommand command = new SqliteCommand(sql, rawConnection)) {
				return command.ExecuteNonQuery();
			}
		}
	}
}
