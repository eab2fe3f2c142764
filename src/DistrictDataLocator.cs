/// <summary>
/// Immutable pair of a district set identifier and a district identifier, both fixed at
/// construction and exposed read-only.
/// </summary>
public class DistrictDataLocator
{
	private readonly string districtSetId;
	private readonly string districtId;

	public DistrictDataLocator(string districtSetId, string districtId)
	{
		this.districtSetId = districtSetId;
		this.districtId = districtId;
	}

	public string DistrictSetId
	{
		get
		{
			return districtSetId;
		}
	}

	public string DistrictId
	{
		get
		{
			return districtId;
		}
	}
}
