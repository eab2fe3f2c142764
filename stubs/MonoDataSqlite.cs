// Stand-in for Mono.Data.Sqlite (Mono's ADO.NET provider for SQLite), handing on to Microsoft.Data.Sqlite.
using System;
using System.IO;
using System.Linq;

namespace Mono.Data.Sqlite
{
	public class SqliteConnection : IDisposable
	{
		internal readonly Microsoft.Data.Sqlite.SqliteConnection inner;

		public SqliteConnection(string connectionString)
		{
			inner = new Microsoft.Data.Sqlite.SqliteConnection(WithoutVersion(connectionString));
		}

		public static void CreateFile(string databaseFileName)
		{
			using (File.Create(databaseFileName)) {
			}
		}

		public void Open()
		{
			inner.Open();
		}

		public void Close()
		{
			inner.Close();
		}

		public void Dispose()
		{
			inner.Dispose();
		}

		// Mono's "Version=3" names the only SQLite version there is; Microsoft.Data.Sqlite rejects the keyword, so it is dropped.
		private static string WithoutVersion(string connectionString)
		{
			return string.Join(";", connectionString.Split(';')
				.Where(part => !string.Equals(part.Split('=')[0].Trim(), "Version", StringComparison.OrdinalIgnoreCase)));
		}
	}

	public class SqliteCommand : IDisposable
	{
		private readonly Microsoft.Data.Sqlite.SqliteCommand inner;

		public SqliteCommand(string commandText, SqliteConnection connection)
		{
			inner = new Microsoft.Data.Sqlite.SqliteCommand(commandText, connection.inner);
			Parameters = new SqliteParameterCollection(inner.Parameters);
		}

		public SqliteParameterCollection Parameters { get; private set; }

		public SqliteDataReader ExecuteReader()
		{
			return new SqliteDataReader(inner.ExecuteReader());
		}

		public int ExecuteNonQuery()
		{
			return inner.ExecuteNonQuery();
		}

		public void Dispose()
		{
			inner.Dispose();
		}
	}

	public class SqliteParameterCollection
	{
		private readonly Microsoft.Data.Sqlite.SqliteParameterCollection inner;

		internal SqliteParameterCollection(Microsoft.Data.Sqlite.SqliteParameterCollection inner)
		{
			this.inner = inner;
		}

		/// <summary>
		/// Returns nothing in this stub, where Mono's AddWithValue returns the parameter it adds.
		/// </summary>
		public void AddWithValue(string parameterName, object value)
		{
			inner.AddWithValue(parameterName, value);
		}
	}

	public class SqliteDataReader : IDisposable
	{
		private readonly Microsoft.Data.Sqlite.SqliteDataReader inner;

		internal SqliteDataReader(Microsoft.Data.Sqlite.SqliteDataReader inner)
		{
			this.inner = inner;
		}

		public object this[int ordinal]
		{
			get { return inner[ordinal]; }
		}

		public object this[string name]
		{
			get { return inner[name]; }
		}

		public bool Read()
		{
			return inner.Read();
		}

		public int FieldCount
		{
			get { return inner.FieldCount; }
		}

		public bool HasRows
		{
			get { return inner.HasRows; }
		}

		public int GetInt32(int ordinal)
		{
			return inner.GetInt32(ordinal);
		}

		public void Dispose()
		{
			inner.Dispose();
		}
	}
}
