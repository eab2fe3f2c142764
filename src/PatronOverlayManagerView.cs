using System.Collections.Generic;

// A marker over each district of the map telling of the last change in a patron's leaning.
public class PatronOverlayManagerView : PatronOverlayManagerViewViewBase
{
	private const string OVERLAY_VIEW = "PatronOverlayView";

	private readonly Dictionary<DistrictViewModel, ViewBase> overlays = new Dictionary<DistrictViewModel, ViewBase>();

	public override void CurrentMapDistrictsAdded(DistrictViewModel district)
	{
		ViewBase overlay = InstantiateView(OVERLAY_VIEW, district);
		overlay.gameObject.name = district.Identifier + ".PatronOverlayView";
		overlays[district] = overlay;
	}

	public override void CurrentMapDistrictsRemoved(DistrictViewModel district)
	{
		Destroy(overlays[district].gameObject);
		overlays.Remove(district);
	}
}
