// A hop of a staff member to a neighbouring district, on its action.
public class HopView : HopViewBase
{
	public void Hop(StaffViewModel staff, DistrictViewModel district)
	{
		ExecuteClear();
		ExecuteSetStaff(staff);
		ExecuteSetDistrict(district);
		Game.CoreUtils.RunToldAction("Hop", staff, district, ExecuteDoHop);
	}
}
