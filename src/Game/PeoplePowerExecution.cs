/*
 * Converts a "PeoplePower" task into an EXECUTE_PEOPLE_POWER signal with the staff, the district
 * and a Logistics count read from the task as an int.
 */
using Common.Query;

namespace Game {

    internal class PeoplePowerExecution : ITaskExecution {
        
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            Assertion.Assert(task.Id.Equals("PeoplePower"));
            
            Common.Signal.Signal e = GameSignals.EXECUTE_PEOPLE_POWER;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);
            DistrictViewModel district = (DistrictViewModel) task.GetParameter("District");
            e.AddParameter("District", district);
            int logistics = (int)task.GetParameter("Logistics");
            e.AddParameter("Logistics", logistics);
            e.Dispatch(); 
        }
    }

}
