/*
 * Converts a "Bribe" task into an EXECUTE_BRIBE signal whose budget is capped by what the
 * district's bribe would cost.
 */
using Common.Query;
using UnityEngine;

namespace Game {

    public class BribeExecution : ITaskExecution {
        
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            Assertion.Assert(task.Id.Equals("Bribe"));
            
            Common.Signal.Signal e = GameSignals.EXECUTE_BRIBE;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);
 
            DistrictViewModel district = (DistrictViewModel) task.GetParameter("District");
            e.AddParameter("District", district);
            
            int taskBudget = (int) task.GetParameter("Budget");
            CandidateViewModel candidate = actor.Staff.ParentCandidate;
            ReputationViewModel opponent = district.FindReputation(candidate.Opponent.Identifier);
            // The bribe is sized for the district's undecided voters plus the opponent's
            // reputation there. The smaller of that and the task budget is sent, so a computed
            // 3000 against a task budget of 5000 dispatches 3000.
            int budget = BribeController.ComputeBudget(district, district.UndecidedVoterCount + opponent.Value);
            e.AddParameter("Budget", Mathf.Min(budget, taskBudget));
            e.Dispatch(); 
        }
    }

}
