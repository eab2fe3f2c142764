namespace Game {

    // A state of the Q-table, known by its text id.
    public class QTableTransitionState {
        public QTableTransitionState(string textId) {
            TextId = textId;
        }

        public string TextId { get; private set; }
    }
}
