/*
 * Carries out a task on behalf of the given actor.
 */
namespace Game {

    public interface ITaskExecution {
        void Execute(TaskActor actor);
    }
}
