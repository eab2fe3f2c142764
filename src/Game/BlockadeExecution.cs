/*
 * Turns an actor's "Blockade" task into an EXECUTE_BLOCKADE signal carrying the budget, the acting
 * staff and the district.
 */
using Common.Query;
using UnityEngine;

namespace Game {

    public class BlockadeExecution : ITaskExecution {
        
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            Assertion.Assert(task.Id.Equals("Blockade"));
            
            Common.Signal.Signal e = GameSignals.EXECUTE_BLOCKADE;
            // The signal object is shared, so earlier parameters are cleared before this task's
            // values are added.
            e.ClearParameters();
            
            int budget = (int) task.GetParameter("Budget");
            int minBudget = BlockadeController.ResolveBudget(1);
            // If the candidate cannot afford the budget BlockadeController resolves for 1, the
            // task's budget is replaced by all of the candidate's money. Otherwise the task budget
            // goes out unchanged.
            if (!actor.Staff.ParentCandidate.CanAfford(minBudget)) {
                budget = actor.Staff.ParentCandidate.Money;
            }

            e.AddParameter("Budget", budget);
            e.AddParameter("StaffViewModel", actor.Staff);
            DistrictViewModel district = (DistrictViewModel) task.GetParameter("District");
            e.AddParameter("District", district);
            e.Dispatch(); 
        }
    }

}
