/*
 * Keeps one population overlay per map district and, on request, recolors the district islands by
 * population. Adding or removing a district through the overrides creates or recycles its overlay
 * and updates the smallest and largest district population; BEGIN_SETUP resets both.
 * OPEN_POPULATION_OVERLAY and CLOSE_POPULATION_OVERLAY set the opened flag and pass this manager
 * as the visitor through TRAVERSE_DISTRICT_ISLAND_VIEWS, so Visit restyles the islands it is
 * given. They then show or hide every overlay.
 */
using Common.Signal;
using Game;
using Common.Utils;
using UnityEngine;

public class PopulationOverlayManagerView : PopulationOverlayManagerViewViewBase, IVisitor<DistrictIslandView>
{
    private const string OVERLAY_PREFAB = "PopulationOverlayView";

    [SerializeField]
    private Color minColor;
    [SerializeField]
    private Color maxColor;
    private SimpleList<PopulationOverlayView> overlayViews = new SimpleList<PopulationOverlayView>();
    /// <summary>
    /// Both start at the extremes, so the first district added sets both bounds; districts of
    /// 1,000, 5,000 and 3,000 leave them at 1,000 and 5,000.
    /// </summary>
    private int leastPopulation = int.MaxValue;
    private int mostPopulation = int.MinValue;
    /// <summary>
    /// Read by Visit to choose between the population coloring and the normal look.
    /// </summary>
    private bool opened = false;

    public override void Awake()
    {
        base.Awake();
        GameSignals.BEGIN_SETUP.AddListener(Reset);
        GameSignals.OPEN_POPULATION_OVERLAY.AddListener(OpenViews);
        GameSignals.CLOSE_POPULATION_OVERLAY.AddListener(CloseViews);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.BEGIN_SETUP.RemoveListener(Reset);
        GameSignals.OPEN_POPULATION_OVERLAY.RemoveListener(OpenViews);
        GameSignals.CLOSE_POPULATION_OVERLAY.RemoveListener(CloseViews);
    }

    private void Reset(ISignalParameters parameters)
    {
        leastPopulation = int.MaxValue;
        mostPopulation = int.MinValue;
    }

    public override void CurrentMapDistrictsAdded(DistrictViewModel district)
    {
        var overlayView = InstantiateView(OVERLAY_PREFAB, district) as PopulationOverlayView;
        overlayView.gameObject.name = district.Identifier + ".PopulationOverlayView";
        // The overlay object goes to the ADD_DISTRICT_OVERLAY_UI listeners under the "UiElement"
        // key, then stays hidden until the overlay opens.
        Signal addUiElement = GameSignals.ADD_DISTRICT_OVERLAY_UI;
        addUiElement.ClearParameters();
        addUiElement.AddParameter("UiElement", overlayView.gameObject);
        addUiElement.Dispatch();
        overlayView.Hide();
        overlayViews.Add(overlayView);

        // Adding only ever widens the bounds; narrowing them needs the full rescan done on
        // removal.
        if (district.Population < leastPopulation)
        {
            leastPopulation = district.Population;
        }

        if (district.Population > mostPopulation)
        {
            mostPopulation = district.Population;
        }
    }

    public override void CurrentMapDistrictsRemoved(DistrictViewModel district)
    {
        // A view for the district must have been added before, since FindView returns null when no
        // identifier matches.
        PopulationOverlayView overlay = FindView(district.Identifier);
        overlayViews.Remove(overlay);
        overlay.Recycle();

        // The bounds are taken again from the districts that remain.
        Reset(null);
        for (int index = 0; index < overlayViews.Count; ++index)
        {
            leastPopulation = Mathf.Min(leastPopulation, overlayViews[index].District.Population);
            mostPopulation = Mathf.Max(mostPopulation, overlayViews[index].District.Population);
        }
    }

    private PopulationOverlayView FindView(string districtId)
    {
        for (int index = 0; index < overlayViews.Count; ++index)
        {
            if (overlayViews[index].District.Identifier.Equals(districtId))
            {
                return overlayViews[index];
            }
        }
        return null;
    }

    private void OpenViews(ISignalParameters parameters)
    {
        // The flag is set before traversal because Visit reads it for every island.
        opened = true;
        TraverseDistrictViews();

        for (int index = 0; index < overlayViews.Count; ++index)
        {
            overlayViews[index].Show();
        }

        // The tutorial signal follows opening only, not closing.
        GameSignals.TUTORIAL_OVERLAY.Dispatch();
    }

    private void CloseViews(ISignalParameters parameters)
    {
        opened = false;
        TraverseDistrictViews();

        for (int index = 0; index < overlayViews.Count; ++index)
        {
            overlayViews[index].Hide();
        }
    }

    private void TraverseDistrictViews()
    {
        // The shared signal is cleared before this manager is added as the "Visitor" parameter, so
        // no earlier parameters go out with it.
        Signal traverseIslandViews = GameSignals.TRAVERSE_DISTRICT_ISLAND_VIEWS;
        traverseIslandViews.ClearParameters();
        traverseIslandViews.AddParameter("Visitor", this);
        traverseIslandViews.Dispatch();
    }

    public void Visit(DistrictIslandView view)
    {
        // When open, the island gets its population color and a white border. When closed, its
        // texture and reputation-based border come back.
        if (opened)
        {
            view.ShowAsColored(ResolveColor(view.District));
            view.ShowPlainBorder(Common.ColorUtils.WHITE);
        }
        else
        {
            view.ShowAsTextured();
            view.ShowBorderDueToReputation();
        }
    }

    private Color ResolveColor(DistrictViewModel district)
    {
        // Position of the district between the least and most populated. For example, 3,000
        // between 1,000 and 5,000 gives 0.5. Color.Lerp clamps this to 0..1. Districts of one
        // population all take minColor.
        float percentage = (float)(district.Population - leastPopulation) / Mathf.Max(1, mostPopulation - leastPopulation);
        return Color.Lerp(minColor, maxColor, percentage);
    }
}
