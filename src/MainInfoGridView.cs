/*
 * Keeps one entry view per district of the current map, in a dictionary keyed by district. An
 * added district gets a bound entry, named after the district and parented under the grid. A
 * removed district has its entry destroyed and dropped from the dictionary.
 */
using System.Collections.Generic;

// The main info grid: an entry for each district of the map.
public class MainInfoGridView : MainInfoGridViewViewBase
{
	private const string ENTRY_VIEW = "MainInfoGridEntryView";

	private readonly Dictionary<DistrictViewModel, ViewBase> entries = new Dictionary<DistrictViewModel, ViewBase>();

	public override void CurrentMapDistrictsAdded(DistrictViewModel district)
	{
		ViewBase entry = InstantiateView(ENTRY_VIEW, district);
		entry.gameObject.name = district.Identifier + "Info";
		entry.transform.SetParent(transform);
		entries[district] = entry;
	}

	public override void CurrentMapDistrictsRemoved(DistrictViewModel district)
	{
		Destroy(entries[district].gameObject);
		entries.Remove(district);
	}
}
