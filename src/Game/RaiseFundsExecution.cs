/*
 * Forwards an actor's task as an EXECUTE_RAISE_FUNDS signal with the acting staff and district; it
 * does not assert the task id.
 */
using Common.Query;
using UnityEngine;

namespace Game {

    public class RaiseFundsExecution : ITaskExecution {
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            
            Common.Signal.Signal e = GameSignals.EXECUTE_RAISE_FUNDS;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);
            DistrictViewModel district = (DistrictViewModel) task.GetParameter("District");
            e.AddParameter("District", district);
            e.Dispatch(); 
        }
    }

}
