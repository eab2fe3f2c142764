namespace Game {

    // Rates a task for an actor; the assignment weighs and sums the ratings.
    public interface TaskScorer {
        float Score(TaskActor actor, ITask task);
    }
}
