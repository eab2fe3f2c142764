/*
 * Forwards an actor's "Investigate" task as an EXECUTE_INVESTIGATE signal with the acting staff
 * and the task's district, clearing the shared signal's earlier parameters before adding them.
 */
using Common.Query;

namespace Game {

    internal class InvestigateExecution : ITaskExecution {
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            Assertion.Assert(task.Id.Equals("Investigate"));
            
            Common.Signal.Signal e = GameSignals.EXECUTE_INVESTIGATE;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);
            DistrictViewModel district = (DistrictViewModel) task.GetParameter("District");
            e.AddParameter("District", district);
            e.Dispatch(); 
        }
    }

}
