using System.Collections.Generic;

namespace Game {

    // Runs an actor's task through the executor registered under the task's id.
    public class TaskExecutionSystem {
        private readonly Dictionary<string, ITaskExecution> executions = new Dictionary<string, ITaskExecution>();

        public void Add(string taskId, ITaskExecution execution) {
            executions[taskId] = execution;
        }

        public void Execute(TaskActor actor) {
            executions[actor.Task.Id].Execute(actor);
        }
    }
}
