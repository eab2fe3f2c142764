namespace UtilityBrain {

    // A consideration that counts for nothing until a subclass says otherwise: no bonus, a multiplier of one, rank zero.
    public class ConsiderationAdapter : Consideration {
        public float Bonus { get; set; }

        public float Multiplier { get; set; }

        public int Rank { get; set; }

        public virtual void ComputeUtilities(Option option) {
            Bonus = 0;
            Multiplier = 1;
            Rank = 0;
        }
    }
}
