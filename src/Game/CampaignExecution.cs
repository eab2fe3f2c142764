/*
 * Converts a "Campaign" task into an EXECUTE_CAMPAIGN signal with the staff, district, concern
 * name and budget, after clearing the shared signal's old parameters.
 */
using Common.Query;
using UnityEngine;

namespace Game {

    public class CampaignExecution : ITaskExecution {
        
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            Assertion.Assert(task.Id.Equals("Campaign"));
            
            Common.Signal.Signal e = GameSignals.EXECUTE_CAMPAIGN;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);

            DistrictViewModel district = (DistrictViewModel) task.GetParameter("District");
            e.AddParameter("District", district);
            
            string concernName = (string) task.GetParameter("ConcernName");
            e.AddParameter("ConcernName", concernName);
            int taskBudget = (int) task.GetParameter("Budget");
            // The budget is capped at 20000: a task budget of 35000 dispatches 20000, while 8000
            // passes through unchanged.
            e.AddParameter("Budget", Mathf.Min(taskBudget, 20000));
            e.Dispatch(); 
        }
    }

}
