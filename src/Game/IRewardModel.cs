namespace Game {

    // What an AI strategy aims at: the reward of a district's change since the state before an action, and whether the aim is reached there.
    public interface IRewardModel {
        string Name { get; }

        float ComputeReward(QTableStateData data, CandidateViewModel candidate, DistrictViewModel district);

        bool IsTerminal(CandidateViewModel candidate, DistrictViewModel district);
    }
}
