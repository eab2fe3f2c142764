/*
 * Exercises a SQLite database file under StreamingAssets. Awake creates the file if it is missing,
 * opens a connection, and inserts a row whose text_id is a new GUID into the state table. It then
 * logs every state row, and the connection is closed in a finally block. The code expects a state
 * table with id and text_id columns.
 */
using UnityEngine;
using System;
using System.IO;

using Mono.Data.Sqlite;

namespace Game
{
internal class SqliteTest: MonoBehaviour
{
    [SerializeField]
    private string dbPath = "PoliticalAnimals.mistbind";

    private void Awake()
    {
        string filePath = Application.streamingAssetsPath + "/" + dbPath;
        if(!File.Exists(filePath)) {
            // CreateFile makes an empty database file; it does not create the state table that the
            // insert needs.
            SqliteConnection.CreateFile(filePath);
            Debug.Log("Created DB file: " + filePath);
        }

        string connectionString = string.Format("Data Source={0};Version=3;", filePath);
        SqliteConnection connection = new SqliteConnection(connectionString);
        connection.Open();
        Debug.LogFormat("Opened database at {0}", filePath);

        try
        {
            string textId = System.Guid.NewGuid().ToString();
            SqliteCommand insert = new SqliteCommand(INSERT_STATE_SQL, connection);
            // The GUID is bound as a parameter rather than placed in the SQL text.
            insert.Parameters.AddWithValue("@textId", textId);
            insert.ExecuteNonQuery();
            insert.Dispose();
            Debug.LogFormat("Executed SQL: {0} ({1})", INSERT_STATE_SQL, textId);

            TestQuery(connection);
        }
        finally
        {
            // The connection is closed whether the insert and query succeed or throw.
            connection.Close();
        }
        
    }

    private void TestQuery(SqliteConnection conn)
    {
        string selectAllStates = "select * from state";
        SqliteCommand selectAll = new SqliteCommand(selectAllStates, conn);
        // Reads rows one at a time and fetches columns by name, so the table must have id and
        // text_id.
        SqliteDataReader reader = selectAll.ExecuteReader();

        while(reader.Read()) {
            Debug.LogFormat("Queried [{0}, {1}]", reader["id"], reader["text_id"]);
        }
        reader.Dispose();
        selectAll.Dispose();
    }

    private const string INSERT_STATE_SQL = "INSERT INTO state (text_id) VALUES (@textId)";

}
} // namespace Game
