/*
 * Drives one AI candidate's turn as a Unity component. Init wraps each staff member in a
 * TaskActor, registers an execution handler for each task name and builds a ResourceTaskAssignment
 * scored from the scorer set, so SetScorerSet must run before Init. Plan clears all tasks, sets
 * budgets, lets the assignment pick tasks and then adds a Budget parameter to each chosen task.
 * The caller then alternates HasMoreTasks, which picks currentActor, with ExecuteCurrentTask,
 * which acts, moves or hops one step toward the task district, or falls back to a default task.
 * previousActor carries over between those calls so one staff member keeps acting while able, and
 * PlanTurn clears it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game {

    public abstract class AiStrategy : MonoBehaviour {

        /// <summary>
        /// The AIs maximum budget per turn
        /// </summary>
        [SerializeField]
        [Tooltip("The AIs maximum budget per turn")]
        private int maxTurnBudget = 60000;

        /// <summary>
        /// Set by Init; supplies the staff list, money and salaries that the budget is derived
        /// from.
        /// </summary>
        private CandidateViewModel candidate;

        /// <summary>
        /// One actor per staff member, in StaffList order, rebuilt on every Init.
        /// </summary>
        protected TaskActor[] actors;

        /// <summary>
        /// Maps a task name to the handler that runs it; several names share one handler type, such
        /// as Gift and the three patron gifts.
        /// </summary>
        protected TaskExecutionSystem executionSystem;

        protected ResourceTaskAssignment resourceAssignment;

        /// <summary>
        /// Must be set through SetScorerSet before Init, since PrepareScorers asserts it is not
        /// null.
        /// </summary>
        private ScorerSetData scorerSet;

        /// <summary>
        /// The actor that ran last; ResolveCurrentActor tries it first so the same staff member
        /// keeps acting until it can no longer execute.
        /// </summary>
        private TaskActor previousActor;

        /// <summary>
        /// Chosen by HasMoreTasks and used by ExecuteCurrentTask, so the two must be called in that
        /// order.
        /// </summary>
        private TaskActor currentActor;

        private ScorerSetInterpreter interpreter = new ScorerSetInterpreter();

        /// <summary>
        /// Called during Init once every actor is in resourceAssignment and just before the scorers
        /// are interpreted.
        /// </summary>
        protected abstract void PrepareTaskGenerators();

        /// <summary>
        /// Empty implementation in order to avoid Monobehavior overhead,
        /// </summary>
        public virtual void Awake() {
            // empty on purpose
        }

        public virtual void Init(CandidateViewModel candidate) {
            this.candidate = candidate;
            actors = new TaskActor[this.candidate.StaffList.Count];
            for(int i = 0; i < actors.Length; i++) {
                actors[i] = new TaskActor(this.candidate.StaffList[i]);
            }
            // ExecuteDefaultTask depends on the DefaultRaiseFunds entry registered here.
            executionSystem = new TaskExecutionSystem();
            executionSystem.Add("Rally", new RallyExecution());
            executionSystem.Add("Campaign", new CampaignExecution());
            executionSystem.Add("Bribe", new BribeExecution());
            executionSystem.Add("Gift", new GiftExecution());
            executionSystem.Add("GiftFundPatron", new GiftExecution());
            executionSystem.Add("GiftInfluencePatron", new GiftExecution());
            executionSystem.Add("GiftPopularityPatron", new GiftExecution());
            executionSystem.Add("RaiseFunds", new RaiseFundsExecution());
            executionSystem.Add("DefaultRaiseFunds", new RaiseFundsExecution());
            executionSystem.Add("Fabricate", new FabricateExecution());
            executionSystem.Add("Blockade", new BlockadeExecution());
            executionSystem.Add("Threaten", new ThreatenExecution());
            executionSystem.Add("Settle", new SettleExecution());
            executionSystem.Add("Investigate", new InvestigateExecution());
            executionSystem.Add("Expel", new ExpelExecution());
            executionSystem.Add("Report", new ReportExecution());
            executionSystem.Add("PeoplePower", new PeoplePowerExecution());
            executionSystem.Add("Inspire", new InspireExecution());
            PrepareResourceAssignment();
        }

        /// <summary>
        /// Adds every actor first, then prepares the task generators, then interprets the scorers
        /// against that assignment.
        /// </summary>
        private void PrepareResourceAssignment() {
            resourceAssignment = new ResourceTaskAssignment();
            for(int i = 0; i < actors.Length; i++) {
                resourceAssignment.AddTaskActor(actors[i]);
            }
            PrepareTaskGenerators();
            PrepareScorers();
        }

        private void PrepareScorers() {
            // Old scorers are cleared before the scorer set is interpreted into the assignment.
            resourceAssignment.ClearScorers();
            Assertion.AssertNotNull(scorerSet);
            Debug.Log("Interpreting scorer: " + scorerSet.Id);
            interpreter.Interpret(scorerSet, resourceAssignment);
        }

        /// <summary>
        /// Resets the sticky actor so a new turn starts from the sorted actor order instead of the
        /// last actor of the previous turn.
        /// </summary>
        public virtual void PlanTurn() {
            previousActor = null;
        }

        /// <summary>
        /// Budgets go to actors before AssignBestTasks, and the Budget parameter is added only
        /// after tasks exist; an actor left without a task gets no Budget parameter.
        /// </summary>
        public virtual void Plan() {
            ClearTasks();
            AssignActorBudget();
            resourceAssignment.AssignBestTasks();
            AssignTaskBudget();
        }

        public CandidateViewModel Candidate {
            get {
                return candidate;
            }
        }

        /// <summary>
        /// Also stores the chosen actor in currentActor as a side effect; when the assignment
        /// reports no possible assignments it returns false at once and leaves currentActor as it
        /// was.
        /// </summary>
        public bool HasMoreTasks() {
            if(resourceAssignment.PossibleAssignmentCount <= 0) {
                return false;
            }
            currentActor = ResolveCurrentActor();
            return currentActor != null;
        }

        /// <summary>
        /// Prefers the previous actor while it still has a task and its staff can act; otherwise
        /// that actor is dropped, and the first executable actor in the assignment's sorted order
        /// wins, or null when none qualifies.
        /// </summary>
        private TaskActor ResolveCurrentActor() {
            if(previousActor != null) {
                if(CanExecute(previousActor)) {
                    return previousActor;
                }
                previousActor = null;
            }
            for(int i = 0; i < resourceAssignment.SortedActorCount; i++) {
                TaskActor actor = resourceAssignment.GetSortedActorAt(i);
                if(CanExecute(actor)) {
                    return actor;
                }
            }
            return null;
        }

        /// <summary>
        /// An actor qualifies only with a task assigned and a staff member that can still execute
        /// actions.
        /// </summary>
        private static bool CanExecute(TaskActor actor) {
            return (actor.Task != null) && actor.Staff.CanExecuteActions();
        }

        /// <summary>
        /// Four cases in order: already in the task district, execute now; else walk one step if
        /// the staff can move; else hop one step if allowed; else fall back to the default task.
        /// Moves and hops only advance to the next district on the path. The actor keeps its task
        /// and, stored as previousActor, is tried again on the next HasMoreTasks.
        /// </summary>
        public void ExecuteCurrentTask() {
            Assertion.AssertNotNull(currentActor);
            Assertion.AssertNotNull(currentActor.Task);
            // Assumes the task carries a District parameter holding a DistrictViewModel; the staff
            // location is compared by identifier.
            DistrictViewModel taskDistrict = currentActor.Task.GetParameter("District") as DistrictViewModel;
            if(taskDistrict.Identifier.Equals(currentActor.Staff.CurrentDistrict)) {
                Select(currentActor.Staff);
                executionSystem.Execute(currentActor);
            } else if(currentActor.Staff.CanMove()) {
                Select(currentActor.Staff);
                StartCoroutine(MoveLater(currentActor.Staff, taskDistrict));
            } else if(CurrentActorCanHop()) {
                Select(currentActor.Staff);
                StartCoroutine(HopLater(currentActor.Staff, taskDistrict));
            } else {
                ExecuteDefaultTask();
            }
            previousActor = currentActor;
        }

        /// <summary>
        /// Couriers can always hop; a Politico can hop only when its candidate's unique action is
        /// Hop.
        /// </summary>
        private bool CurrentActorCanHop() {
            StaffViewModel staff = currentActor.Staff;
            return staff.Type == StaffType.Courier || ((staff.Type == StaffType.Politico) && staff.ParentCandidate.UniqueAction.Equals("Hop"));
        }

        /// <summary>
        /// When raising funds in the current district would yield nothing, the staff's action is
        /// consumed without effect and completion is signalled a frame later. Otherwise the task is
        /// swapped for DefaultRaiseFunds in the current district and executed at once.
        /// </summary>
        private void ExecuteDefaultTask() {
            DistrictViewModel currentDistrict = CoreUtils.GetDistrictViewModel(currentActor.Staff.CurrentDistrict);
            int expectedFunds = RaiseFundsController.ComputeExpectedFunds(currentDistrict, currentActor.Staff.ParentCandidate);
            if(expectedFunds <= 0) {
                Common.Signal.Signal signal = GameSignals.CONSUME_ACTION;
                signal.ClearParameters();
                signal.AddParameter("StaffViewModel", currentActor.Staff);
                signal.Dispatch();
                StartCoroutine(NotifyActionExecutionCompleted());
            } else {
                AssignDefaultTask(currentDistrict);
                Select(currentActor.Staff);
                executionSystem.Execute(currentActor);
            }
        }

        /// <summary>
        /// Waits one frame so the completion signal is dispatched after the current call has
        /// returned.
        /// </summary>
        private System.Collections.IEnumerator NotifyActionExecutionCompleted() {
            yield return null;
            GameSignals.ACTION_EXECUTION_COMPLETED.Dispatch();
        }

        /// <summary>
        /// Returns the old task to the pool before requesting a replacement, then gives the new
        /// task the current district and marks it assigned.
        /// </summary>
        private void AssignDefaultTask(DistrictViewModel currentDistrict) {
            DistrictViewModel oldTaskDistrict = currentActor.Task.GetParameter("District") as DistrictViewModel;
            TaskPool.Return(currentActor.Task as Task);
            currentActor.ClearTask();
            ITask task = TaskPool.Request("DefaultRaiseFunds");
            task.AddParameter("District", currentDistrict);
            currentActor.Assign(task);
            task.MarkAsAssigned();
        }

        public void SetScorerSet(ScorerSetData scorerSet) {
            this.scorerSet = scorerSet;
        }

        protected static void Select(StaffViewModel staff) {
            Common.Signal.Signal signal = GameSignals.SELECT_STAFF;
            signal.ClearParameters();
            signal.AddParameter("StaffViewModel", staff);
            signal.Dispatch();
        }

        /// <summary>
        /// Delays the move by one frame after the staff was selected.
        /// </summary>
        private System.Collections.IEnumerator MoveLater(StaffViewModel staff, DistrictViewModel target) {
            yield return null;
            Move(staff, target);
        }

        /// <summary>
        /// Dispatches a move only to the next district on the path, not straight to the target.
        /// </summary>
        private static void Move(StaffViewModel staff, DistrictViewModel targetDistrict) {
            DistrictViewModel nextDistrict = ResolveNextDistrictPath(staff, targetDistrict);
            Assertion.AssertNotNull(nextDistrict);
            Common.Signal.Signal signal = GameSignals.EXECUTE_MOVE;
            signal.ClearParameters();
            signal.AddParameter("StaffViewModel", staff);
            signal.AddParameter("District", nextDistrict);
            signal.Dispatch();
        }

        private System.Collections.IEnumerator HopLater(StaffViewModel staff, DistrictViewModel targetDistrict) {
            yield return null;
            Hop(staff, targetDistrict);
        }

        /// <summary>
        /// Same as Move but dispatches EXECUTE_HOP.
        /// </summary>
        private static void Hop(StaffViewModel staff, DistrictViewModel targetDistrict) {
            DistrictViewModel nextDistrict = ResolveNextDistrictPath(staff, targetDistrict);
            Assertion.AssertNotNull(nextDistrict);
            Common.Signal.Signal signal = GameSignals.EXECUTE_HOP;
            signal.ClearParameters();
            signal.AddParameter("StaffViewModel", staff);
            signal.AddParameter("District", nextDistrict);
            signal.Dispatch();
        }

        /// <summary>
        /// Requires the staff to be outside the target district. It maps both district ids to their
        /// island views and returns the district of the next view on the path, resolved from the
        /// staff's candidate's perspective.
        /// </summary>
        private static DistrictViewModel ResolveNextDistrictPath(StaffViewModel staff, DistrictViewModel targetDistrict) {
            Assertion.Assert(!staff.CurrentDistrict.Equals(targetDistrict.Identifier));
            DistrictIslandView districtView = CoreUtils.GetDistrictIslandView(staff.CurrentDistrict);
            DistrictIslandView targetDistrictView = CoreUtils.GetDistrictIslandView(targetDistrict.Identifier);
            return ResolveNextDistrictPath(districtView, targetDistrictView, staff.ParentCandidate.Identifier).District;
        }

        /// <summary>
        /// Resolved through the query system under ResolveNextDistrictPath, passing start,
        /// destination and candidate id.
        /// </summary>
        private static DistrictIslandView ResolveNextDistrictPath(DistrictIslandView start, DistrictIslandView dest, string candidatePerspective) {
            Common.Query.IQueryRequest request = Common.Query.QuerySystem.Start("ResolveNextDistrictPath");
            request.AddParameter("DistrictViewStart", start);
            request.AddParameter("DistrictViewDestination", dest);
            request.AddParameter("CandidateId", candidatePerspective);
            return Common.Query.QuerySystem.Complete<DistrictIslandView>(request);
        }

        /// <summary>
        /// Every actor receives the same full amount from ResolveBudgetPerStaff; it is not divided
        /// among them.
        /// </summary>
        protected void AssignActorBudget() {
            int budgetPerActor = ResolveBudgetPerStaff();
            for(int i = 0; i < actors.Length; i++) {
                actors[i].AllocatedBudget = budgetPerActor;
            }
        }

        protected void AssignTaskBudget() {
            int budgetPerActor = ResolveBudgetPerStaff();
            for(int i = 0; i < actors.Length; i++) {
                ITask task = actors[i].Task;
                if(task != null) {
                    task.AddParameter("Budget", budgetPerActor);
                }
            }
        }

        /// <summary>
        /// Money left after one day of salaries, capped at maxTurnBudget and floored at zero. With
        /// the default cap 60000 and salaries 30000: money 100000 gives min(60000, 70000) = 60000;
        /// money 50000 gives 20000; money 20000 gives -10000 from Min, which the check below turns
        /// into 0.
        /// </summary>
        protected int ResolveBudgetPerStaff() {
            int staffSalaries = candidate.TotalStaffDailySalary;
            int availableBudget = Mathf.Min(maxTurnBudget, candidate.Money - staffSalaries);
            if(candidate.Money < staffSalaries) {
                availableBudget = 0;
            }
            return availableBudget;
        }

        /// <summary>
        /// Plan calls this first so no task survives from an earlier plan.
        /// </summary>
        protected void ClearTasks() {
            for(int i = 0; i < actors.Length; i++) {
                actors[i].ClearTask();
            }
        }
    }
}
