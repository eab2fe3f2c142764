/*
 * Converts a "Rally" task into an EXECUTE_RALLY signal with the staff, district, concern name and
 * a capped budget.
 */
using Common.Query;
using UnityEngine;

namespace Game {

    public class RallyExecution : ITaskExecution {
        
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            Assertion.Assert(task.Id.Equals("Rally"));
            
            Common.Signal.Signal e = GameSignals.EXECUTE_RALLY;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);

            DistrictViewModel district = (DistrictViewModel) task.GetParameter("District");
            e.AddParameter("District", district);
            // CampaignPro is always true here; apart from it and the signal, the parameters match
            // CampaignExecution's.
            e.AddParameter("CampaignPro", true);
            
            string concernName = (string) task.GetParameter("ConcernName");
            e.AddParameter("ConcernName", concernName);
            int taskBudget = (int) task.GetParameter("Budget");
            // A task budget of 25000 dispatches 20000; smaller budgets pass unchanged.
            e.AddParameter("Budget", Mathf.Min(taskBudget, 20000));
            e.Dispatch(); 
        }
    }

}
