/*
 * Converts an actor's task into an EXECUTE_GIFT signal with the staff, district, an affordable
 * budget and the patron type.
 */
using Common.Query;
using UnityEngine;

namespace Game {

    public class GiftExecution : ITaskExecution {
        
        public void Execute(TaskActor actor) {
            ITask task = actor.Task;
            
            Common.Signal.Signal e = GameSignals.EXECUTE_GIFT;
            e.ClearParameters();
            e.AddParameter("StaffViewModel", actor.Staff);
            DistrictViewModel district = (DistrictViewModel) task.GetParameter("District");
            e.AddParameter("District", district);
            int giftBudget = (int) task.GetParameter("Budget");
            int budget = Mathf.Min(giftBudget, 20000);
            CandidateViewModel candidate = actor.Staff.ParentCandidate;
            // The budget is first capped at 20000. If the candidate still cannot afford it, it
            // becomes the candidate's money rounded down to a multiple of 100, so money of 1234
            // gives 1200.
            if (!candidate.CanAfford(budget)) {
                budget = (candidate.Money / 100) * 100;
            }
            e.AddParameter("Budget", budget);
            // The parameter is unboxed as an int before the cast to PatronType.
            PatronType patronType = (PatronType) (int) task.GetParameter("PatronType");
            e.AddParameter("PatronType", patronType);
            e.Dispatch(); 
        }
    }

}
