using System.Collections.Generic;

namespace Game {

    // Proposes the tasks an actor could take, each with its "Value".
    public interface ITaskGenerator {
        List<ITask> Generate(TaskActor actor);
    }
}
