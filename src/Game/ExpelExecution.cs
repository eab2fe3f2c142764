/*
 * Forwards an actor's task as an EXECUTE_EXPEL signal carrying the staff, district and target
 * staff. It does not assert the task id and passes District and TargetStaff without casting.
 */
using Common.Query;

namespace Game {

    internal class ExpelExecution : ITaskExecution {
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            
            Common.Signal.Signal e = GameSignals.EXECUTE_EXPEL;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);
            e.AddParameter("District", task.GetParameter("District"));
            e.AddParameter("TargetStaff", task.GetParameter("TargetStaff"));
            e.Dispatch(); 
        }
    }

}
