namespace Game {

    // A staff member of an AI candidate as the planner sees it: the task it was given and the budget it may spend.
    public class TaskActor {
        private readonly StaffViewModel staff;

        public TaskActor(StaffViewModel staff) {
            this.staff = staff;
        }

        public StaffViewModel Staff {
            get { return staff; }
        }

        public ITask Task { get; private set; }

        public int AllocatedBudget { get; set; }

        public void Assign(ITask task) {
            Task = task;
        }

        public void ClearTask() {
            Task = null;
        }
    }
}
