/*
 * Builds the candidate tasks for one staff actor: every action the staff can take, in every
 * district reachable from its current one, filtered and given parameters by CreateTask. Each task
 * is then tagged with a "Value" score. A single draw per call decides whether all scores come from
 * the Q-table under this reward model or are all random. Q-table rows are read once per district,
 * keyed by that district's state text id.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace Game {

    // Proposes, for a staff member, each action it can take in each district it can reach, valued by the Q-table under the reward model; with the exploration chance the values are random instead.
    public class QTaskGenerator : ITaskGenerator {
        private readonly CandidateViewModel candidate;
        /// <summary>
        /// The chance of exploiting the Q-table rather than exploring. With 0.8, a draw of 0.5
        /// exploits and a draw of 0.9 explores.
        /// </summary>
        private readonly float exploitationRate;
        private readonly IRewardModel rewardModel;

        public QTaskGenerator(CandidateViewModel candidate, float exploitationRate, IRewardModel rewardModel) {
            this.candidate = candidate;
            this.exploitationRate = exploitationRate;
            this.rewardModel = rewardModel;
        }

        public void Init() {
        }

        public List<ITask> Generate(TaskActor actor) {
            List<ITask> tasks = new List<ITask>();
            // Drawn once per call, so one call either ranks every task by learned values or scores
            // every task at random.
            bool exploit = Random.value < exploitationRate;
            string[] actions = StaffActionsManagerController.ResolveActions(actor.Staff);
            foreach(DistrictViewModel district in ResolveReachableDistricts(actor.Staff)) {
                // The state is resolved from the generator's candidate's standing in the district.
                // When exploring, no query runs and values stays null, which is not read in that
                // case.
                Dictionary<string, float> values = exploit ? QTable.ReadValues(QTableStateData.ResolveTextId(candidate, district), rewardModel.Name) : null;
                foreach(string action in actions) {
                    ITask task = CreateTask(action, actor.Staff, district);
                    if(task == null) {
                        continue;
                    }
                    float value;
                    // An action with no row for this state scores 0. When exploring, each task
                    // gets its own random draw in Unity's 0..1 range.
                    task.AddParameter("Value", exploit ? (values.TryGetValue(action, out value) ? value : 0) : Random.value);
                    tasks.Add(task);
                }
            }
            return tasks;
        }

        // The districts the staff member can get to without going through one the opponent blockades.
        private static List<DistrictViewModel> ResolveReachableDistricts(StaffViewModel staff) {
            // The list grows while it is walked, giving a breadth-first flood from the current
            // district. The start district is included even if it is blocked.
            List<DistrictViewModel> reachable = new List<DistrictViewModel> { CoreUtils.GetDistrictViewModel(staff.CurrentDistrict) };
            for(int i = 0; i < reachable.Count; ++i) {
                foreach(string neighbor in reachable[i].Neighbors) {
                    DistrictViewModel district = neighbor.GetDistrictViewModel();
                    // A district blockaded by the staff's own candidate is entered and passed
                    // through like an open one. The Contains check adds each district once.
                    if(!reachable.Contains(district) && (!district.Blocked || district.IsBlockadedBy(staff.ParentCandidate.Identifier))) {
                        reachable.Add(district);
                    }
                }
            }
            return reachable;
        }

        // A task with the parameters its executor reads; none where the action has nothing to work on.
        private ITask CreateTask(string action, StaffViewModel staff, DistrictViewModel district) {
            string self = candidate.Identifier;
            string opponent = candidate.Opponent.Identifier;
            object parameter = null;
            string key = null;
            switch(action) {
                case "Rally":
                case "Campaign":
                    key = "ConcernName";
                    // Falls back to the district's first concern when no best concern is found.
                    ConcernViewModel concern = CoreUtils.GetBestConcern(district, candidate) ?? district.Concerns[0];
                    parameter = concern.Name;
                    break;
                case "Gift":
                    key = "PatronType";
                    parameter = (int)LeastFriendlyPatron(district).Type;
                    break;
                case "RaiseFunds":
                    // Raising funds is offered only where it is expected to yield more than zero.
                    if(RaiseFundsController.ComputeExpectedFunds(district, candidate) <= 0) {
                        return null;
                    }
                    break;
                case "Blockade":
                    if(district.Blocked) {
                        return null;
                    }
                    break;
                case "Threaten":
                case "Expel":
                    key = "TargetStaff";
                    // Targets the first opponent staff member present who is not terrorized. With
                    // none, the action is not offered.
                    parameter = FindOpponentStaff(district);
                    if(parameter == null) {
                        return null;
                    }
                    break;
                case "Report":
                    // Reporting needs at least one unchecked opponent scandal here. Settling,
                    // below, needs at least one shown scandal of the candidate's own.
                    if(district.FindScandal(opponent).UncheckedCount <= 0) {
                        return null;
                    }
                    break;
                case "Settle":
                    if(district.FindScandal(self).DisplayCount <= 0) {
                        return null;
                    }
                    break;
                case "PeoplePower":
                    key = "Logistics";
                    parameter = 1;
                    // People power spends one logistics point and needs at least one command
                    // point.
                    if(candidate.CommandPoints < 1) {
                        return null;
                    }
                    break;
                case "Bribe":
                case "Fabricate":
                case "Investigate":
                    break;
                case "Inspire":
                    // Inspiring needs another of the candidate's staff in the same district.
                    if(!candidate.StaffList.Any(other => other != staff && other.CurrentDistrict == district.Identifier)) {
                        return null;
                    }
                    break;
                default:
                    // Moves and hops take staff to their tasks; they are not tasks themselves.
                    return null;
            }
            // Every task carries its District. The extra key is added only for actions that set
            // one.
            ITask task = TaskPool.Request(action);
            task.AddParameter("District", district);
            if(key != null) {
                task.AddParameter(key, parameter);
            }
            return task;
        }

        private PatronViewModel LeastFriendlyPatron(DistrictViewModel district) {
            // Starts from the first patron and switches only on a strictly lower relationship, so
            // ties keep the earlier patron.
            PatronViewModel least = district.Patrons[0];
            foreach(PatronViewModel patron in district.Patrons) {
                if(patron.FindRelationship(candidate.Identifier).Value < least.FindRelationship(candidate.Identifier).Value) {
                    least = patron;
                }
            }
            return least;
        }

        private StaffViewModel FindOpponentStaff(DistrictViewModel district) {
            foreach(StaffViewModel staff in candidate.Opponent.StaffList) {
                if(staff.CurrentDistrict == district.Identifier && !staff.Terrorized) {
                    return staff;
                }
            }
            return null;
        }
    }
}
