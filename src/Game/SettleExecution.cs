/*
 * Forwards an actor's "Settle" task as an EXECUTE_SETTLE signal with the acting staff and the
 * task's district, clearing the shared signal's earlier parameters first.
 */
using Common.Query;

namespace Game {

    internal class SettleExecution : ITaskExecution {
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            Assertion.Assert(task.Id.Equals("Settle"));

            Common.Signal.Signal e = GameSignals.EXECUTE_SETTLE;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);
            DistrictViewModel district = (DistrictViewModel) task.GetParameter("District");
            e.AddParameter("District", district);
            e.Dispatch(); 
        }
    }

}
