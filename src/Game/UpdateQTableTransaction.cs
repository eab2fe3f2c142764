/*
 * Applies one Q-learning update for a state, action and reward model stored in SQLite through the
 * given connection. Execute resolves both state text ids to row ids, creating missing qstate rows.
 * It reads the current Q-value, inserting a zero row if absent, and the best Q-value of the next
 * state under the same model, then blends them by the learning rate. A changed value is written
 * back and the transition recorded once. Every write stores a binary timestamp and a formatted
 * text copy.
 */
using Mistbind;
using UnityEngine;

using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

namespace Game {
    internal class UpdateQTableTransaction : Transaction {

        /// <summary>
        /// State text ids, matched against qstate.text_id and inserted there when missing.
        /// </summary>
        private readonly string currentState;
        private readonly string nextState;

        private readonly string action;
        private readonly string rewardModelName;
        /// <summary>
        /// Added as-is to the target; the next state's best value is not discounted.
        /// </summary>
        private readonly float reward;
        /// <summary>
        /// Weight of the new estimate. A rate of 0 leaves the value unchanged, so Execute writes
        /// nothing. A rate of 1 replaces the value with reward plus the best next value.
        /// </summary>
        private readonly float learningRate;

        public UpdateQTableTransaction(string currentState, string nextState, string action, string rewardModelName, float reward, float learningRate) {
            this.currentState = currentState;
            this.nextState = nextState;
            this.action = action;
            this.rewardModelName = rewardModelName;
            this.reward = reward;
            this.learningRate = learningRate;
        }

        public void Execute(Connection conn) {
            // Both ids are resolved first, so a new next state gets its qstate row even when
            // Execute returns early.
            int currentStateId = GetStateId(conn, currentState);
            int nextStateId = GetStateId(conn, nextState);

            // Update the Q-Value for the current state and action...
            float currentQValue = GetQValue(conn, currentStateId, action, rewardModelName);
            float maxQValueNext = GetMaxQValue(conn, nextStateId, rewardModelName);
            // Example: a current value of 0.5, reward 1, best next value 0.2 and rate 0.1 give 0.5
            // + 0.1 × (1 + 0.2 − 0.5) = 0.57.
            float newValue = currentQValue + learningRate * (reward + maxQValueNext - currentQValue);
            // Returning here also skips recording the transition, so transitions are only logged
            // when a Q-value moved; any zero row GetQValue inserted stays.
            if (Comparison.TolerantEquals(currentQValue, newValue)) {
                return;
            }

            // GetQValue has already inserted a zero row when one was missing, so this normally
            // takes the update path.
            SaveQValue(conn, currentStateId, action, newValue, rewardModelName);
            InsertTransition(conn, currentStateId, nextStateId, action);
            Debug.LogFormat("Updated QValue ({0}, {1}, {2}, {3}, {4}, {5}, {6})", currentState, action, currentQValue, reward, maxQValueNext, newValue, rewardModelName);
        }

        /// <summary>
        /// Looks up the id; if none exists, inserts a row and calls itself again to read the id the
        /// database assigned. The id is read as text and parsed to int.
        /// </summary>
        private static int GetStateId(Connection conn, string stateText) {
            string selectCommand = "SELECT id FROM qstate WHERE text_id=@textId";
            using (var cmd = new global::Mono.Data.Sqlite.SqliteCommand(selectCommand, conn.RawConnection)) {
                cmd.Parameters.AddWithValue("@textId", stateText);
                using (var rdr = cmd.ExecuteReader()) {
                    if (rdr.Read()) {
                        return int.Parse(rdr[0].ToString());
                    }
                }
            }

            // Create...
            System.DateTime now = System.DateTime.Now;
            // The timestamp column gets DateTime.ToBinary of local time, which packs ticks and
            // Kind into a long; the text column is for reading.
            string timestampText = GetTimestampString(now);
            string insertCommand = "INSERT INTO qstate (text_id, timestamp, timestamp_text) VALUES (@textId, @timestamp, @timestampText)";
            using (var cmd = new global::Mono.Data.Sqlite.SqliteCommand(insertCommand, conn.RawConnection)) {
                cmd.Parameters.AddWithValue("@textId", stateText);
                cmd.Parameters.AddWithValue("@timestamp", now.ToBinary());
                cmd.Parameters.AddWithValue("@timestampText", timestampText);
                cmd.ExecuteNonQuery();
            }

            return GetStateId(conn, stateText);
        }

        /// <summary>
        /// Returns the stored value or, on a first visit, inserts the row with value 0 and returns
        /// 0, so every state-action pair starts at zero.
        /// </summary>
        private static float GetQValue(Connection conn, int stateId, string action, string rewardModel) {
            string selectCommand = "SELECT value FROM qstate_action WHERE state_id=@stateId AND action=@action AND reward_model=@rewardModel";
            using (var cmd = new global::Mono.Data.Sqlite.SqliteCommand(selectCommand, conn.RawConnection)) {
                cmd.Parameters.AddWithValue("@stateId", stateId);
                cmd.Parameters.AddWithValue("@action", action);
                cmd.Parameters.AddWithValue("@rewardModel", rewardModel);
                using (var rdr = cmd.ExecuteReader()) {
                    if (rdr.Read()) {
                        return float.Parse(rdr[0].ToString());
                    }
                }
            }

            // Create...
            System.DateTime now = System.DateTime.Now;
            string timestampText = GetTimestampString(now);
            string insertCommand = "INSERT INTO qstate_action (state_id, action, reward_model, value, timestamp, timestamp_text) VALUES (@stateId, @action, @rewardModel, @value, @timestamp, @timestampText)";
            using (var cmd = new global::Mono.Data.Sqlite.SqliteCommand(insertCommand, conn.RawConnection)) {
                cmd.Parameters.AddWithValue("@stateId", stateId);
                cmd.Parameters.AddWithValue("@action", action);
                cmd.Parameters.AddWithValue("@rewardModel", rewardModel);
                cmd.Parameters.AddWithValue("@value", 0);
                cmd.Parameters.AddWithValue("@timestamp", now.ToBinary());
                cmd.Parameters.AddWithValue("@timestampText", timestampText);
                cmd.ExecuteNonQuery();
            }
            return 0;
        }

        private static float GetMaxQValue(Connection conn, int stateId, string rewardModel) {
            // Sorting descending and reading only the first row yields the maximum over all
            // actions of the state for this model. A state with none, such as a freshly created
            // next state, yields 0.
            string selectCommand = "SELECT value FROM qstate_action WHERE state_id=@stateId AND reward_model=@rewardModel ORDER BY value desc";
            using (var cmd = new global::Mono.Data.Sqlite.SqliteCommand(selectCommand, conn.RawConnection)) {
                cmd.Parameters.AddWithValue("@stateId", stateId);
                cmd.Parameters.AddWithValue("@rewardModel", rewardModel);
                using (var rdr = cmd.ExecuteReader()) {
                    if (rdr.Read()) {
                        return float.Parse(rdr[0].ToString());
                    }
                }
            }

            // If there are no state actions associated to this state...
            return 0;
        }

        /// <summary>
        /// Checks for the row before choosing UPDATE or INSERT, so this method never adds a second
        /// row for a triple it finds.
        /// </summary>
        private static void SaveQValue(Connection conn, int stateId, string action, float newValue, string rewardModel) {
            if (StateActionExists(conn, stateId, action, rewardModel)) {
                UpdateQValue(conn, stateId, action, newValue, rewardModel);
            } else {
                InsertQValue(conn, stateId, action, newValue, rewardModel);
            }
        }

        /// <summary>
        /// Refreshes both timestamp columns along with the value for the one matching triple.
        /// </summary>
        private static void UpdateQValue(Connection conn, int stateId, string action, float newValue, string rewardModel) {
            System.DateTime now = System.DateTime.Now;
            string timestampText = GetTimestampString(now);
            string command = "UPDATE qstate_action SET value=@value, timestamp=@timestamp, timestamp_text=@timestampText WHERE state_id=@stateId AND action=@action AND reward_model=@rewardModel";
            using (var cmd = new global::Mono.Data.Sqlite.SqliteCommand(command, conn.RawConnection)) {
                cmd.Parameters.AddWithValue("@value", newValue);
                cmd.Parameters.AddWithValue("@timestamp", now.ToBinary());
                cmd.Parameters.AddWithValue("@timestampText", timestampText);
                cmd.Parameters.AddWithValue("@stateId", stateId);
                cmd.Parameters.AddWithValue("@action", action);
                cmd.Parameters.AddWithValue("@rewardModel", rewardModel);
                cmd.ExecuteNonQuery();
            }
        }

        private static void InsertQValue(Connection conn, int stateId, string action, float qValue, string rewardModel) {
            System.DateTime now = System.DateTime.Now;
            string timestampText = GetTimestampString(now);
            // The column order differs from GetQValue's insert, but parameters are bound by name,
            // so order does not matter.
            string command = "INSERT INTO qstate_action (state_id, action, value, timestamp, timestamp_text, reward_model) VALUES (@stateId, @action, @value, @timestamp, @timestampText, @rewardModel)";
            using (var cmd = new global::Mono.Data.Sqlite.SqliteCommand(command, conn.RawConnection)) {
                cmd.Parameters.AddWithValue("@stateId", stateId);
                cmd.Parameters.AddWithValue("@action", action);
                cmd.Parameters.AddWithValue("@value", qValue);
                cmd.Parameters.AddWithValue("@timestamp", now.ToBinary());
                cmd.Parameters.AddWithValue("@timestampText", timestampText);
                cmd.Parameters.AddWithValue("@rewardModel", rewardModel);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Keeps one row per from-state, to-state and action; a repeat is a no-op. Transitions
        /// carry no reward model, so the same move learned under two models is stored once.
        /// </summary>
        private static void InsertTransition(Connection conn, int fromState, int toState, string action) {
            // Check...
            string command = "SELECT 1 FROM qstate_transition WHERE from_state=@fromState and to_state=@toState and action=@action";
            using (var cmd = new global::Mono.Data.Sqlite.SqliteCommand(command, conn.RawConnection)) {
                cmd.Parameters.AddWithValue("@fromState", fromState);
                cmd.Parameters.AddWithValue("@toState", toState);
                cmd.Parameters.AddWithValue("@action", action);
                using (var rdr = cmd.ExecuteReader()) {
                    if (rdr.Read()) {
                        return;
                    }
                }
            }

            // Insert...
            System.DateTime now = System.DateTime.Now;
            string timestampText = GetTimestampString(now);
            string sqlInsert = "INSERT INTO qstate_transition (from_state, to_state, action, timestamp, timestamp_text) VALUES (@fromState, @toState, @action, @timestamp, @timestampText)";
            using (var cmd = new global::Mono.Data.Sqlite.SqliteCommand(sqlInsert, conn.RawConnection)) {
                cmd.Parameters.AddWithValue("@fromState", fromState);
                cmd.Parameters.AddWithValue("@toState", toState);
                cmd.Parameters.AddWithValue("@action", action);
                cmd.Parameters.AddWithValue("@timestamp", now.ToBinary());
                cmd.Parameters.AddWithValue("@timestampText", timestampText);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// True when any row matches; the reader is disposed as soon as the first read answers.
        /// </summary>
        private static bool StateActionExists(Connection conn, int stateId, string action, string rewardModel) {
            string command = "SELECT 1 FROM qstate_action WHERE state_id=@stateId AND action=@action AND reward_model=@rewardModel";
            using (var cmd = new global::Mono.Data.Sqlite.SqliteCommand(command, conn.RawConnection)) {
                cmd.Parameters.AddWithValue("@stateId", stateId);
                cmd.Parameters.AddWithValue("@action", action);
                cmd.Parameters.AddWithValue("@rewardModel", rewardModel);
                using (var rdr = cmd.ExecuteReader()) {
                    return rdr.Read();
                }
            }
        }

        // Changes according to current culture settings...
        private static string GetTimestampString(System.DateTime dateTime) {
            // The format gives the full month name, a two-digit day and a four-digit year, then
            // 24-hour time in parentheses; only the text column uses it.
            return string.Format("{0:MMMM dd, yyyy (HH:mm:ss)}", dateTime);
        }

    }

}
