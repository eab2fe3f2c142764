using System;

using UnityEngine;

namespace Game {

    // A named set of scorers, each with its weight, by which the AI rates its tasks.
    [Serializable]
    public class ScorerSetData {
        [SerializeField]
        private string id;

        [SerializeField]
        private ScorerEntry[] scorers;

        public string Id {
            get { return id; }
        }

        public ScorerEntry[] Scorers {
            get { return scorers; }
        }
    }

    [Serializable]
    public class ScorerEntry {
        [SerializeField]
        private string name;

        [SerializeField]
        private float weight;

        public string Name {
            get { return name; }
        }

        public float Weight {
            get { return weight; }
        }
    }
}
