namespace Game {

    // Adds a scorer set's scorers to an assignment: "Value", the task's worth to its generator, and "Distance", the districts between the staff member and the task.
    public class ScorerSetInterpreter {
        public void Interpret(ScorerSetData scorerSet, ResourceTaskAssignment assignment) {
            foreach(ScorerEntry entry in scorerSet.Scorers) {
                assignment.AddScorer(Resolve(entry.Name), entry.Weight);
            }
        }

        private static TaskScorer Resolve(string name) {
            switch(name) {
                case "Value":
                    return new ValueScorer();
                case "Distance":
                    return new DistanceScorer();
            }
            Assertion.Assert(false, "No scorer " + name);
            return null;
        }

        private class ValueScorer : TaskScorer {
            public float Score(TaskActor actor, ITask task) {
                return (float)task.GetParameter("Value");
            }
        }

        private class DistanceScorer : TaskScorer {
            public float Score(TaskActor actor, ITask task) {
                return CoreUtils.GetDistance(actor.Staff.CurrentDistrict, ((DistrictViewModel)task.GetParameter("District")).Identifier);
            }
        }
    }
}
