using System.Collections.Generic;

namespace UtilityBrain {

    // The considerations that rate the options of one kind, and how they combine: the summed ranks, and the summed bonus times the product of the multipliers.
    public class ConsiderationSet {
        private readonly List<Consideration> considerations = new List<Consideration>();

        public void Add(Consideration consideration) {
            considerations.Add(consideration);
        }

        public void Rate(Option option) {
            int rank = 0;
            float bonus = 0;
            float multiplier = 1;
            foreach(Consideration consideration in considerations) {
                consideration.ComputeUtilities(option);
                rank += consideration.Rank;
                bonus += consideration.Bonus;
                multiplier *= consideration.Multiplier;
            }
            option.Rank = rank;
            option.Weight = bonus * multiplier;
        }
    }
}
