/*
 * Keeps one overlay view for each district of the current map, keyed by the district. A district
 * that is added gets a new view, instantiated for it and named after its identifier. A district
 * that is removed has that view's game object destroyed and its entry dropped.
 */
using System.Collections.Generic;

// A marker over each district of the map telling of its reputations' changes.
public class ReputationOverlayManagerView : ReputationOverlayManagerViewViewBase
{
	private const string OVERLAY_VIEW = "ReputationOverlayView";

	/// <summary>
	/// Keyed by district view model; adding the same district twice replaces its entry, and the
	/// earlier view is then no longer tracked.
	/// </summary>
	private readonly Dictionary<DistrictViewModel, ViewBase> overlays = new Dictionary<DistrictViewModel, ViewBase>();

	public override void CurrentMapDistrictsAdded(DistrictViewModel district)
	{
		ViewBase overlay = InstantiateView(OVERLAY_VIEW, district);
		overlay.gameObject.name = district.Identifier + ".ReputationOverlayView";
		overlays[district] = overlay;
	}

	public override void CurrentMapDistrictsRemoved(DistrictViewModel district)
	{
		// The indexer throws KeyNotFoundException for a district that never had an overlay, so
		// removal relies on the matching add having run.
		Destroy(overlays[district].gameObject);
		overlays.Remove(district);
	}
}
