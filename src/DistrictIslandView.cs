public class DistrictIslandView : DistrictIslandViewViewBase {}
