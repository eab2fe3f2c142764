/*
 * Forwards an actor's "Report" task as an EXECUTE_REPORT signal with the acting staff and the
 * task's district, clearing the shared signal's earlier parameters first.
 */
using Common.Query;

namespace Game {

    internal class ReportExecution : ITaskExecution {
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            Assertion.Assert(task.Id.Equals("Report"));
            
            Common.Signal.Signal e = GameSignals.EXECUTE_REPORT;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);
            DistrictViewModel district = (DistrictViewModel) task.GetParameter("District");
            e.AddParameter("District", district);
            e.Dispatch(); 
        }
    }

}
