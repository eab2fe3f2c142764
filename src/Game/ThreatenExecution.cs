/*
 * Forwards an actor's task as an EXECUTE_TERRORIZE signal with the staff, district and target
 * staff; it does not assert the task id.
 */
using Common.Query;

namespace Game {

    internal class ThreatenExecution : ITaskExecution {
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            
            Common.Signal.Signal e = GameSignals.EXECUTE_TERRORIZE;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);
            e.AddParameter("District", task.GetParameter("District"));
            e.AddParameter("TargetStaff", task.GetParameter("TargetStaff"));
            e.Dispatch(); 
        }
    }

}
