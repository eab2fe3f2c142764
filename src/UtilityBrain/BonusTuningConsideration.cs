namespace UtilityBrain {

    // Gives every option the same bonus, so options that nothing else favours still weigh something.
    public class BonusTuningConsideration : ConsiderationAdapter {
        private readonly float bonus;

        public BonusTuningConsideration(float bonus) {
            this.bonus = bonus;
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            Bonus = bonus;
        }
    }
}
