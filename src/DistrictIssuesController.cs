/// <summary>
/// Concrete controller that adds nothing to DistrictIssuesControllerBase and inherits its behaviour
/// unchanged.
/// </summary>
public class DistrictIssuesController : DistrictIssuesControllerBase
{
}
