/*
 * Forwards an actor's "Fabricate" task as an EXECUTE_FABRICATE signal holding the acting staff and
 * the task's district, after clearing the shared signal's old parameters.
 */
using Common.Query;

namespace Game {

    internal class FabricateExecution : ITaskExecution {
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            Assertion.Assert(task.Id.Equals("Fabricate"));
            
            Common.Signal.Signal e = GameSignals.EXECUTE_FABRICATE;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);
            DistrictViewModel district = (DistrictViewModel) task.GetParameter("District");
            e.AddParameter("District", district);
            e.Dispatch(); 
        }
    }

}
