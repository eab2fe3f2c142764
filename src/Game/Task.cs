/*
 * A task carries string-keyed parameters and an assigned flag. Clear resets both, so TaskPool can
 * hand the same instance out again.
 */
using System.Collections.Generic;

namespace Game {

    public class Task : ITask {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        /// <summary>
        /// Settable only within the assembly, as TaskPool does on each request.
        /// </summary>
        public string Id { get; internal set; }

        public bool Assigned { get; private set; }

        public object GetParameter(string key) {
            object value;
            // A key that was never added gives null instead of throwing.
            return parameters.TryGetValue(key, out value) ? value : null;
        }

        // A parameter given again replaces the earlier value.
        public void AddParameter(string key, object value) {
            parameters[key] = value;
        }

        public void MarkAsAssigned() {
            Assigned = true;
        }

        internal void Clear() {
            parameters.Clear();
            Assigned = false;
        }
    }
}
