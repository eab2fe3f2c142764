using Common.Query;

namespace Game
{
	public static class CoreUtils
	{
		public static DistrictData GetDistrictData(string districtSetId, string districtId)
		{
			IQueryRequest request = QuerySystem.Start("GetDistrictSetDataById");
			request.AddParameter("Id", districtSetId);
			return QuerySystem.Complete<DistrictSetData>(request).Get(districtId);
		}
	}
}
