namespace Game {

    // The islands of the map, as the strategies collect them.
    public class DistrictsCollector : AllDistrictsCollector {
    }
}
