/*
 * Enqueues itself ten times on the shared ThreadedCommandQueue. Each Execute takes a connection
 * from a MonoDatabase under StreamingAssets and inserts one row with a fresh GUID inside a
 * transaction. It then appends a log line. OnGUI draws those lines, and every access to logList,
 * from Execute or OnGUI, holds its lock.
 */
using UnityEngine;
using Common;
using Mistbind;
using Mistbind.Mono;


namespace Game
{
internal class ThreadedSqliteTest: MonoBehaviour, Command
{
    [SerializeField]
    private string dbPath = "PoliticalAnimals.mistbind";
    private MonoDatabase database;
    private ThreadedCommandQueue commandQueue;

    private Common.Utils.SimpleList<string> logList = new Common.Utils.SimpleList<string>();

    private void Awake()
    {
        string filePath = Application.streamingAssetsPath + "/" + dbPath;
        database = new MonoDatabase(filePath);

        commandQueue = ThreadedCommandQueue.Instance;
        // The same instance is enqueued ten times, so Execute runs ten times and inserts ten rows,
        // each with its own GUID.
        commandQueue.Enqueue(this);
        commandQueue.Enqueue(this);
        commandQueue.Enqueue(this);
        commandQueue.Enqueue(this);
        commandQueue.Enqueue(this);
        commandQueue.Enqueue(this);
        commandQueue.Enqueue(this);
        commandQueue.Enqueue(this);
        commandQueue.Enqueue(this);
        commandQueue.Enqueue(this);
    }
    
    public void Execute()
    {
        Connection connection = database.RequestConnection();
        connection.Open();
        
        try
        {
            string insertSql = string.Format(INSERT_STATE_SQL, System.Guid.NewGuid().ToString());
            // Begin and Commit wrap the single insert. On any exception the transaction is rolled
            // back and the exception rethrown, and finally closes the connection in both cases.
            connection.Begin();
                connection.ExecuteNonQuery(insertSql);
            connection.Commit();
            Log(string.Format("Executed SQL: {0}", insertSql));
        }
        catch(System.Exception e)
        {
            connection.Rollback();
            throw e;
        }
        finally
        {
            connection.Close();
        }
        
    }

    private void Log(string text)
    {
        lock (logList)
        {
            // Appends under the same lock that OnGUI holds while reading.
            logList.Add(text);
        }
    }
    private void OnGUI()
    {
        GUILayout.BeginVertical();
        // Walks backwards so the newest log line is drawn first; the queue's threads add lines
        // meanwhile.
        lock (logList)
        {
            for(int i = logList.Count-1; i >= 0; i--)
            {
                GUILayout.Label(logList[i]);
            }
        }
        GUILayout.EndVertical();
    }

    private const string INSERT_STATE_SQL = "INSERT INTO state (text_id) VALUES ('{0}')";
}
} // namespace Game
