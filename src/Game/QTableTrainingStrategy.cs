/*
 * Runs an AI strategy that, on each planning pass, picks one Q-table task generator and hands it
 * to the base planner. PrepareTaskGenerators builds six generators, one per reward model, keyed by
 * model name. Their exploitation rate grows 2% per call and resets from a game variable once it
 * passes 1. PlanTurn refreshes voter counts and whether an opponent bailiwick is close. Plan reads
 * those stored values, together with bailiwick and funds-source counts, to choose the generator.
 */
using System.Collections.Generic;
using Common.Query;
using Common.Signal;
using Common.Utils;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Game {

    internal class QTableTrainingStrategy : AiStrategy {

        // Game Variable...
        [SerializeField] private string exploitationRateGameVariable = "Player1ExploitationRate";

        // Use this to debug...
        [SerializeField, UnityEngine.Tooltip("We show it here for debugging purposes only.")]
        private float exploitationRate = .5f;

        /// <summary>
        /// Set in PlanTurn and read by both Harass branches of Plan.
        /// </summary>
        private bool hasReachableOpponentBailiwick;

        /// <summary>
        /// Keyed by IRewardModel.Name; AddGenerator overwrites an entry with the same name, so
        /// repeated preparation replaces generators rather than duplicating them.
        /// </summary>
        private Dictionary<string, QTaskGenerator> generatorsMap = new Dictionary<string, QTaskGenerator>();

        /// <summary>
        /// Refreshed in PlanTurn; Plan reads each candidate's vote percentage from it.
        /// </summary>
        private ElectionCountManager electionCountManager = new ElectionCountManager();

        private DistrictsCollector districtsCollector = new DistrictsCollector();

        public override void Awake() {
            base.Awake();
            // The game variable overwrites the serialized value here, so the inspector default
            // only stands until Awake.
            exploitationRate = GameVariablesQuery.GetFloat(exploitationRateGameVariable);
        }

        protected override void PrepareTaskGenerators() {
            // NOTE: This is particular hack because EpsGreedy is decrease by the same rate in all election cycles.
            exploitationRate *= 1.02f;
            Debug.Log("Exploitation: " + exploitationRate);
            // With a rate of 0.5, 35 calls reach about 0.99995, and the 36th lifts it to about
            // 1.02, so it is reset. The reset happens before the generators below are built, so
            // they get the reset rate.
            if (exploitationRate > 1.0f) {
                exploitationRate = GameVariablesQuery.GetFloat(exploitationRateGameVariable);
            }

            AddGenerator(new FundsSourceRewardModel());
            AddGenerator(new JustBailiwickRewardModel());
            AddGenerator(new SecureBailiwickRewardModel());
            AddGenerator(new HarassRewardModel());
            AddGenerator(new FullyOwnedRewardModel());
            AddGenerator(new SecureRewardModel());
        }

        private void AddGenerator(IRewardModel rewardModel) {
            // The rate is passed as a float value, so each generator keeps the rate of the call
            // that built it. Init runs before the generator is stored.
            QTaskGenerator generator = new QTaskGenerator(Candidate, exploitationRate, rewardModel);
            generator.Init();
            generatorsMap[rewardModel.Name] = generator;
        }

        public override void PlanTurn() {
            ModelCenterViewModel modelCenter = Candidate.ParentCandidatesManager.ParentModelCenter;
            // Voter counts are processed before totals are computed; Plan later reads percentages
            // from this manager.
            electionCountManager.ProcessVoterCount(modelCenter);
            electionCountManager.ComputeTotalVoters();

            hasReachableOpponentBailiwick = HasReachableOpponentBailiwick();
        }

        public override void Plan() {
            // Clears the previous choice; every path below adds exactly one generator before
            // base.Plan.
            resourceAssignment.ClearTaskGenerators();

            DistrictsManagerViewModel districtsManager
                = Candidate.ParentCandidatesManager.ParentModelCenter.DistrictsManager;
            int candidateBailiwick = districtsManager.GetBailiwickCount(Candidate.Identifier);
            int opponentBailiwick = districtsManager.GetBailiwickCount(Candidate.Opponent.Identifier);
            int fundsSourceCount = GetFundSourceCount();

            float p1 = electionCountManager.ResolvePercentage(Candidate);
            float p2 = electionCountManager.ResolvePercentage(Candidate.Opponent);

            // Integer division rounds down: 7 districts give 3, so the Secure/FullyOwned branch
            // needs at least 4 bailiwicks.
            int argumentativeMajority = districtsManager.CurrentMapDistricts.Count / 2;

            // Funds sources take priority. With fewer than 5, FundsSource is used alone if there
            // are fewer than 3, or no more than the candidate's bailiwicks. For example, 4 sources
            // with 4 bailiwicks qualifies, but 4 with 2 does not. The early return skips every
            // other branch.
            if (fundsSourceCount < 5) {
                if (fundsSourceCount <= candidateBailiwick || fundsSourceCount < 3) {
                    resourceAssignment.AddTaskGenerator(GetTaskGenerator("FundsSource"));
                    Debug.Log("FundsSource");
                    base.Plan();
                    return;
                }
            }

            // Check if we are winning by x percent
            if (Comparison.TolerantGreaterThanOrEquals((p1 - p2), 7.5f / 100) && candidateBailiwick >= 2 && hasReachableOpponentBailiwick) {
                // The lead is compared as a fraction: p1 − p2 must be at least 0.075 within
                // tolerance, with 2 or more bailiwicks and a reachable opponent bailiwick.
                resourceAssignment.AddTaskGenerator(GetTaskGenerator("Harass"));
                Debug.Log("Harass strategy");
            } else if (opponentBailiwick >= argumentativeMajority && candidateBailiwick >= argumentativeMajority && hasReachableOpponentBailiwick) {
                // The second Harass path applies when both candidates hold at least half the
                // districts and a target is reachable.
                resourceAssignment.AddTaskGenerator(GetTaskGenerator("Harass"));
                Debug.Log("Harass because losing");
            } else if (candidateBailiwick >= argumentativeMajority + 1) {
                if (CanReduceScandal()) {
                    resourceAssignment.AddTaskGenerator(GetTaskGenerator("Secure"));
                    Debug.Log("Strategy: Secure");
                } else {
                    resourceAssignment.AddTaskGenerator(GetTaskGenerator("FullyOwned"));
                    Debug.Log("Strategy: FullyOwned");
                }
            } else {
                if (CanReduceScandal()) {
                    resourceAssignment.AddTaskGenerator(GetTaskGenerator("SecureBailiwick"));
                    Debug.Log("Strategy: SecureBailiwick");
                } else {
                    resourceAssignment.AddTaskGenerator(GetTaskGenerator("JustBailiwick"));
                    Debug.Log("Strategy: JustBailiwick");
                }
            }
            base.Plan();
        }

        /// <summary>
        /// True when the candidate's unique action is "Settle" or it has a Lawyer on staff.
        /// </summary>
        private bool CanReduceScandal() {
            var action = Candidate.UniqueAction;
            if (action.Equals("Settle")) {
                return true;
            }
            return Candidate.GetStaffWithType(StaffType.Lawyer) != null;
        }

        /// <summary>
        /// Dictionary indexer: a name never registered in PrepareTaskGenerators throws
        /// KeyNotFoundException.
        /// </summary>
        private ITaskGenerator GetTaskGenerator(string rewardModelName) {
            return generatorsMap[rewardModelName];
        }

        /// <summary>
        /// Counts districts that are a funds source for this candidate among every view the
        /// "GetAllDistrictViews" query returns; zero views give 0.
        /// </summary>
        private int GetFundSourceCount() {
            IList<DistrictIslandView> districtViews
                = QuerySystem.Query<DistrictIslandView[]>("GetAllDistrictViews");
            int count = 0;
            foreach (DistrictIslandView districtView in districtViews) {
                if (districtView.District.IsFundsSource(Candidate.Identifier)) {
                    count++;
                }
            }
            return count;
        }
        
        /// <summary>
        /// Do we have a opponent bailiwick which is at most 2 distance away from us
        /// </summary>
        private bool HasReachableOpponentBailiwick() {
            string opponentName = Candidate.Opponent.Identifier;
            
            DistrictsManagerViewModel districtsManager
                = Candidate.ParentCandidatesManager.ParentModelCenter.DistrictsManager;  
            for (int i = 0; i < districtsManager.CurrentMapDistricts.Count; i++) {
                DistrictViewModel district = districtsManager.CurrentMapDistricts[i];
                if (!district.IsBailiwick(opponentName)) {
                    continue;
                }
                // Distance is measured from the candidate's starting district; the first opponent
                // bailiwick within 2 ends the search with true.
                int distance = CoreUtils.GetDistance(district.Identifier, Candidate.StartingDistrict);
                if (distance <= 2) {
                    return true;
                }
            }
            return false;
        }
    }

}
