/*
 * Carries an option's id, the name of the consideration set that rates it, free-form parameters
 * for its considerations, and the Rank and Weight that rating writes back.
 */
using System.Collections.Generic;

namespace UtilityBrain {

    // Something to choose, with what its considerations need to know, and what they made of it.
    public class Option {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public Option(string id, string considerationSetName) {
            Id = id;
            ConsiderationSetName = considerationSetName;
        }

        public string Id { get; private set; }

        public string ConsiderationSetName { get; private set; }

        public int Rank { get; internal set; }

        public float Weight { get; internal set; }

        public void AddParameter(string key, object value) {
            // A repeated key overwrites the earlier value.
            parameters[key] = value;
        }

        public object GetParameter(string key) {
            object value;
            // An absent key and a key stored with null both give null.
            return parameters.TryGetValue(key, out value) ? value : null;
        }
    }
}
