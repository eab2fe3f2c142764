using Mono.Data.Sqlite;

namespace Mistbind.Mono
{
	// Each request gets a new connection to the file; the caller opens and closes it.
	public class MonoDatabase
	{
		private readonly string connectionString;

		public MonoDatabase(string filePath)
		{
			connectionString = string.Format("Data Source={0};Version=3;", filePath);
		}

		public Connection RequestConnection()
		{
			return new Connection(new SqliteConnection(connectionString));
		}
	}
}
