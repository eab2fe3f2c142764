namespace Game {

    // An action to be taken, named by its id, with its parameters (District, Budget, ConcernName, PatronType, Logistics, TargetStaff).
    public interface ITask {
        string Id { get; }

        object GetParameter(string key);

        void AddParameter(string key, object value);

        void MarkAsAssigned();
    }
}
