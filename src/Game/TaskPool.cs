using System.Collections.Generic;

namespace Game {

    // Tasks are reused: a returned task comes back empty under its next id.
    public static class TaskPool {
        private static readonly Stack<Task> pool = new Stack<Task>();

        public static ITask Request(string id) {
            Task task = pool.Count > 0 ? pool.Pop() : new Task();
            task.Id = id;
            return task;
        }

        public static void Return(Task task) {
            task.Clear();
            pool.Push(task);
        }
    }
}
