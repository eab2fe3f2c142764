/*
 * Reads and writes achievement records in a SQLite database file whose path callers pass in, and
 * mirrors them into an AchievementCenterViewModel. PrepareAchievements counts the rows of the
 * achievements table and loads each one by id through QueryAchievement, which opens and closes its
 * own connection on every call. Value updates change the in-memory view model at once and hand the
 * matching UPDATE to ThreadedCommandQueue instead of running it in the calling method. The
 * remaining static helpers each open their own connection to count rows, test whether a table
 * exists, or list the achievements table's column names and declared types.
 */
using System;
using System.Collections.Generic;
using Common;
using Game;
using Mono.Data.Sqlite;
using UnityEngine;

public class AchievementCenterController : AchievementCenterControllerBase
{
	#region CONST
	public const int ACHIEVEMENTS_COUNT = 28;
	private const string COLUMN_ID = "id";
	private const string COLUMN_NAME = "name";
	private const string COLUMN_DESCRIPTION = "description";
	private const string COLUMN_TIMESTAMP = "timestamp";
	private const string COLUMN_CURRENT_VALUE = "value";
	private const string COLUMN_MAX_VALUE = "maxValue";
	private const string COLUMN_API_NAME = "api_name";
	private const string COLUMN_DISPLAY = "display";
	#endregion

	public override void InitializeAchievementCenter(AchievementCenterViewModel achievementCenter)
	{
	}

	/// <summary>
	/// The base call runs first. Achievements are then appended in id order, one per row.
	/// </summary>
	public override void PrepareAchievements(AchievementCenterViewModel achievementCenter, string path)
	{
		base.PrepareAchievements(achievementCenter, path);
		
		ThreadedCommandQueue commandQueue = ThreadedCommandQueue.Instance;
		int achievementsCount = GetRowCount(path, "achievements");
		// Ids 1 through the row count are requested, so a table with 5 rows is read as ids 1 to 5.
		// If no row has one of those ids, the achievement added for it is the unfilled one that
		// QueryAchievement starts from.
		for(int i = 1; i <= achievementsCount; i++)
		{
			achievementCenter.Achievements.Add(GetAchievement(path, i));
		}
	}

	private AchievementViewModel QueryAchievement(string path, string sql, string name = null)
	{
		AchievementViewModel achievement = AchievementController.CreateAchievement();
		SqliteConnection conn = new SqliteConnection(string.Format("Data Source={0};Version=3;", path));
		conn.Open();
		try
		{
			using(SqliteCommand command = new SqliteCommand(sql, conn))
			{
				if (name != null)
				{
					command.Parameters.AddWithValue("@name", name);
				}
				using(SqliteDataReader reader = command.ExecuteReader())
				{
					// Only the first matching row is read; any further rows are ignored.
					if (reader.Read())
					{
						achievement.Name = reader[COLUMN_NAME].ToString();
						achievement.Description = reader[COLUMN_DESCRIPTION].ToString();
						achievement.ApiName = reader[COLUMN_API_NAME].ToString();
						object currentValue = reader[COLUMN_CURRENT_VALUE];
						// An empty value column leaves Value as CreateAchievement set it. A stored
						// 7 is parsed to 7.
						if (currentValue.ToString() != string.Empty)
						{
							achievement.Value = Int32.Parse(reader[COLUMN_CURRENT_VALUE].ToString());
						}
						// maxValue and display are parsed with no empty check, so a blank or
						// non-numeric cell throws here; the finally block still closes the
						// connection.
						achievement.MaxValue = Int32.Parse(reader[COLUMN_MAX_VALUE].ToString());
						achievement.Display = Int32.Parse(reader[COLUMN_DISPLAY].ToString());
					}
				}
			}
		}
		finally
		{
			conn.Close();
		}
		return achievement;
	}
	
	private AchievementViewModel GetAchievement(string path, int id)
	{
		string sql = string.Format("SELECT * FROM achievements WHERE id='{0}'", id);
		return QueryAchievement(path, sql);
	}

	private AchievementViewModel GetAchievement(string path, string name)
	{
		string sql = "SELECT * FROM achievements WHERE name=@name";
		// A null name is bound as an empty string, so the query simply matches no row.
		return QueryAchievement(path, sql, name ?? string.Empty);
	}
	
	/// <summary>
	/// Searches the already loaded view models with exact, case-sensitive Name equality and does
	/// not touch the database. If nothing matches, it asserts and returns null.
	/// </summary>
	public static AchievementViewModel GetAchievement(AchievementCenterViewModel achievementCenter, string name)
	{
		foreach(AchievementViewModel achievement in achievementCenter.Achievements)
		{
			if (achievement.Name.Equals(name))
			{
				return achievement;
			}
		}
		Assertion.Assert(false, "Cannot find achievement with name: " + name);
		return null;
	}

	/// <summary>
	/// The delegate opens its own connection when the queue runs the command, so the UPDATE does
	/// not happen before this method returns. The connection is closed in finally even if
	/// ExecuteNonQuery throws.
	/// </summary>
	private static void ExecuteSetValue(ThreadedCommandQueue commandQueue, string path, string sql, string name = null)
	{
		Command command = new DelegateCommand(() =>
			{
				SqliteConnection conn = new SqliteConnection(string.Format("Data Source={0};Version=3;", path));
				conn.Open();
				try
				{
					using(SqliteCommand sqlCommand = new SqliteCommand(sql, conn))
					{
						if (name != null)
						{
							sqlCommand.Parameters.AddWithValue("@name", name);
						}
						sqlCommand.ExecuteNonQuery ();
					}
				}
				finally
				{
					conn.Close();
				}
			});
		commandQueue.Enqueue(command);
	}
	
	private void SetAchievementValue(string path, int id, int value)
	{
		// Placeholder {1} is the value and {0} is the id, so id 3 and value 10 give "UPDATE
		// achievements SET value=10 WHERE id=3".
		string sql = string.Format("UPDATE achievements SET value={1} WHERE id={0}", id, value);
		
		ThreadedCommandQueue commandQueue = ThreadedCommandQueue.Instance;
		ExecuteSetValue(commandQueue, path, sql);
	}
	
	private static void SetAchievementValue(ThreadedCommandQueue commandQueue, string path, string name, int value)
	{
		// The value is formatted into the SQL, while the name is bound as @name; a null name
		// becomes empty and updates no row.
		string sql = string.Format("UPDATE achievements SET value={0} WHERE name=@name", value);
		ExecuteSetValue(commandQueue, path, sql, name ?? string.Empty);
	}

	private void SetValue(int id, int value)
	{
		ThreadedCommandQueue commandQueue = ThreadedCommandQueue.Instance;
		string path = string.Empty;
		AchievementViewModel achievement = GetAchievement(path, id);
		achievement.SetValue(value);
		SetAchievementValue(path, id, value);
	}

	/// <summary>
	/// The view model is updated immediately and the database write is only queued. Until the queue
	/// runs that command, the in-memory value is ahead of the file.
	/// </summary>
	public static void SetValue(AchievementCenterViewModel achievementCenter, string path, string name, int value)
	{
		ThreadedCommandQueue commandQueue = ThreadedCommandQueue.Instance;
		AchievementViewModel achievement = GetAchievement(achievementCenter, name);
		achievement.SetValue(value);
		SetAchievementValue(commandQueue, path, name, value);
	}

	/// <summary>
	/// Wraps the identifier in double quotes and doubles any quote inside it, so my"table becomes
	/// "my""table". Null is treated as empty.
	/// </summary>
	private static string QuoteIdentifier(string identifier)
	{
		return "\"" + (identifier ?? string.Empty).Replace("\"", "\"\"") + "\"";
	}

	/// <summary>
	/// Returns 0 when the COUNT query yields no row.
	/// </summary>
	public static int GetRowCount(string path, string tableName)
	{
		int count = 0;
		SqliteConnection conn = new SqliteConnection(string.Format("Data Source={0};Version=3;", path));
		conn.Open();
		try
		{
			string sql = string.Format("SELECT COUNT(*) FROM {0};", QuoteIdentifier(tableName));
			using(SqliteCommand command = new SqliteCommand(sql, conn))
			using(SqliteDataReader reader = command.ExecuteReader())
			{
				if (reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
		}
		finally
		{
			conn.Close();
		}
		return count;
	}
	
	public static int GetDisplayableRowCount(string path, string tableName)
	{
		int count = 0;
		SqliteConnection conn = new SqliteConnection(string.Format("Data Source={0};Version=3;", path));
		conn.Open();
		try
		{
			// Counts only rows whose display column equals '1'.
			string sql = string.Format("SELECT COUNT(*) FROM {0} where display='1';", QuoteIdentifier(tableName));
			using(SqliteCommand command = new SqliteCommand(sql, conn))
			using(SqliteDataReader reader = command.ExecuteReader())
			{
				if (reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
		}
		finally
		{
			conn.Close();
		}
		return count;
	}

	/// <summary>
	/// Takes the width of the achievements result set from FieldCount, which is known without
	/// reading any row, so an empty table still reports its columns.
	/// </summary>
	public static int GetColumnCount(string path)
	{
		int count = 0;
		SqliteConnection conn = new SqliteConnection(string.Format("Data Source={0};Version=3;", path));
		conn.Open();
		try
		{
			string sql = string.Format("SELECT * FROM achievements", "achievements");
			using(SqliteCommand command = new SqliteCommand(sql, conn))
			{
				SqliteDataReader reader = command.ExecuteReader();
				using(reader)
				{
					count = reader.FieldCount;
				}
			}
		}
		finally
		{
			conn.Close();
		}
		return count;
	}
	
	/// <summary>
	/// True only when sqlite_master has a table entry with that exact name.
	/// </summary>
	public static bool Exists(string path, string tableName)
	{
		bool exists = false;
		SqliteConnection conn = new SqliteConnection(string.Format("Data Source={0};Version=3;", path));
		conn.Open();
		try
		{
			string sql = "SELECT name FROM sqlite_master WHERE type='table' AND name=@name;";
			using(SqliteCommand command = new SqliteCommand(sql, conn))
			{
				command.Parameters.AddWithValue("@name", tableName ?? string.Empty);
				using(SqliteDataReader reader = command.ExecuteReader())
				{
					if (reader.Read())
					{
						exists = reader.HasRows;
					}
				}
			}
		}
		finally
		{
			conn.Close();
		}
		return exists;
	}
	
	public static List<string> GetColumns(string path)
	{
		List<string> columns = new List<string>();
		SqliteConnection conn = new SqliteConnection(string.Format("Data Source={0};Version=3;", path));
		conn.Open();
		try
		{
            string sql = string.Format("pragma table_info({0});", "achievements");
            SqliteCommand command = new SqliteCommand(sql, conn);
            SqliteDataReader reader = command.ExecuteReader();
            using(reader)
            {
                // GetColumnCount opens a second connection to the same file while this reader is
                // still open.
                int columnCount = GetColumnCount(path);
                for (int i = 0; i < columnCount; i++)
                {
                    reader.Read();
                    columns.Add(reader[COLUMN_NAME].ToString());
                }
            }
		}
		finally
		{
			conn.Close();
		}
		return columns;
	}

	public static List<string> GetColumnsDataType(string path)
	{
		List<string> columns = new List<string>();
		SqliteConnection conn = new SqliteConnection(string.Format("Data Source={0};Version=3;", path));
		conn.Open();
		try
		{
			string sql = string.Format("pragma table_info({0});", "achievements");
			SqliteCommand command = new SqliteCommand(sql, conn);
			SqliteDataReader reader = command.ExecuteReader();
			using(reader)
			{
				int columnCount = GetColumnCount(path);
				for (int i = 0; i < columnCount; i++)
				{
					reader.Read();
					columns.Add(reader["type"].ToString());
				}
			}
		}
		finally
		{
			conn.Close();
		}
		return columns;
	}
}
