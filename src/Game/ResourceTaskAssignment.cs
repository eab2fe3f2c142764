/*
 * Actors, generators and weighted scorers are registered first, then AssignBestTasks runs. For
 * each actor, it rates every generated task through Score and assigns the winner. Each actor that
 * got a task goes into sortedActors. The count and index accessors read that list until the next
 * call rebuilds it.
 */
using System.Collections.Generic;

namespace Game {

    // Gives each actor that can still act the best task its generators propose, by the weighted sum of the scorers; the best-placed actors come first.
    public class ResourceTaskAssignment {
        private readonly List<TaskActor> actors = new List<TaskActor>();
        private readonly List<ITaskGenerator> generators = new List<ITaskGenerator>();
        private readonly List<KeyValuePair<TaskScorer, float>> scorers = new List<KeyValuePair<TaskScorer, float>>();
        /// <summary>
        /// Rebuilt on each AssignBestTasks call. It holds only the actors that got a task, ordered
        /// by their best score from highest to lowest.
        /// </summary>
        private readonly List<TaskActor> sortedActors = new List<TaskActor>();

        public void AddTaskActor(TaskActor actor) {
            actors.Add(actor);
        }

        public void AddTaskGenerator(ITaskGenerator generator) {
            generators.Add(generator);
        }

        public void ClearTaskGenerators() {
            generators.Clear();
        }

        public void AddScorer(TaskScorer scorer, float weight) {
            scorers.Add(new KeyValuePair<TaskScorer, float>(scorer, weight));
        }

        public void ClearScorers() {
            scorers.Clear();
        }

        public void AssignBestTasks() {
            Dictionary<TaskActor, float> bestScores = new Dictionary<TaskActor, float>();
            sortedActors.Clear();
            foreach(TaskActor actor in actors) {
                if(!actor.Staff.CanExecuteActions()) {
                    continue;
                }
                ITask best = null;
                float bestScore = float.MinValue;
                foreach(ITaskGenerator generator in generators) {
                    foreach(ITask task in generator.Generate(actor)) {
                        float score = Score(actor, task);
                        // The best == null test makes the first task win even at float.MinValue.
                        // The strict > keeps the earlier task on a tie: scores 3, 5, 5 pick the
                        // second task.
                        if(best == null || score > bestScore) {
                            best = task;
                            bestScore = score;
                        }
                    }
                }
                if(best != null) {
                    actor.Assign(best);
                    // The task is marked at once, before later actors in the loop ask their
                    // generators.
                    best.MarkAsAssigned();
                    bestScores[actor] = bestScore;
                    sortedActors.Add(actor);
                }
            }
            // Comparing b to a sorts in descending order, so scores 2, 7, 4 give the order 7, 4,
            // 2. List.Sort is unstable, so actors with equal scores may come in either order.
            sortedActors.Sort((a, b) => bestScores[b].CompareTo(bestScores[a]));
        }

        /// <summary>
        /// The result is the sum of weight times rating. For example, Value 10 at weight 1 plus
        /// Distance 4 at weight -0.5 gives 8. With no scorers every task scores 0, so the first
        /// task generated wins.
        /// </summary>
        private float Score(TaskActor actor, ITask task) {
            float score = 0;
            foreach(KeyValuePair<TaskScorer, float> scorer in scorers) {
                score += scorer.Value * scorer.Key.Score(actor, task);
            }
            return score;
        }

        /// <summary>
        /// Returns the same count as SortedActorCount.
        /// </summary>
        public int PossibleAssignmentCount {
            get { return sortedActors.Count; }
        }

        public int SortedActorCount {
            get { return sortedActors.Count; }
        }

        public TaskActor GetSortedActorAt(int index) {
            return sortedActors[index];
        }
    }
}
