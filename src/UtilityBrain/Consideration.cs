namespace UtilityBrain {

    // Rates an option: a rank and a bonus, summed over a set, and a multiplier, multiplied.
    public interface Consideration {
        float Bonus { get; }

        float Multiplier { get; }

        int Rank { get; }

        void ComputeUtilities(Option option);
    }
}
