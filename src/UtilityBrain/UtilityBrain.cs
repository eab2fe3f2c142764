/*
 * Registers named consideration sets and options. ProcessOptions then rates each option with its
 * set, keeps those with positive weight and sorts them for reading by index.
 */
using System.Collections.Generic;

namespace UtilityBrain {

    // Rates options by their consideration sets and keeps those worth anything, best first: by rank, then by weight.
    public class UtilityBrain {
        private readonly Dictionary<string, ConsiderationSet> considerationSets = new Dictionary<string, ConsiderationSet>();
        private readonly List<Option> options = new List<Option>();
        private readonly List<Option> considered = new List<Option>();

        public ConsiderationSet AddConsiderationSet(string name) {
            ConsiderationSet set = new ConsiderationSet();
            // A repeated name replaces the earlier set for later rating.
            considerationSets[name] = set;
            return set;
        }

        public Option AddOption(string id, string considerationSetName) {
            Option option = new Option(id, considerationSetName);
            options.Add(option);
            return option;
        }

        public void ClearOptions() {
            options.Clear();
            considered.Clear();
        }

        // An option whose weight comes to nothing is not considered.
        public void ProcessOptions() {
            considered.Clear();
            foreach(Option option in options) {
                // An option naming an unregistered set makes this lookup throw
                // KeyNotFoundException.
                considerationSets[option.ConsiderationSetName].Rate(option);
                if(option.Weight > 0) {
                    considered.Add(option);
                }
            }
            // Sorts by higher rank first, with weight only breaking ties, so rank 2 weight 0.5
            // comes before rank 1 weight 9; List.Sort is unstable, so full ties may come in any
            // order.
            considered.Sort((a, b) => a.Rank != b.Rank ? b.Rank.CompareTo(a.Rank) : b.Weight.CompareTo(a.Weight));
        }

        public int ConsideredOptionsCount {
            get { return considered.Count; }
        }

        public Option GetConsideredOptionAt(int index) {
            // Reads the list from the last ProcessOptions; an index outside 0 to
            // ConsideredOptionsCount minus one throws ArgumentOutOfRangeException.
            return considered[index];
        }
    }
}
