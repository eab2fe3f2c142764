/*
 * Manages one undecided-voter overlay per district on the current map. Each added district gets an
 * overlay that is instantiated, handed to the district overlay UI by signal, hidden and tracked,
 * and the smallest and largest populations are recorded. The open and close signals set the opened
 * flag and broadcast this object as a visitor to every district island view. Visit then colors
 * each island by its undecided score or restores its texture, and afterwards all overlays are
 * shown or hidden. BEGIN_SETUP resets the population bounds.
 */
using System.Collections.Generic;
using Common;
using Common.Signal;
using Common.Utils;
using Game;

using UnityEngine;

public class UndecidedOverlayManagerView : UndecidedOverlayManagerViewViewBase, IVisitor<DistrictIslandView>
{
    #region Constants

    private const string OVERLAY_PREFAB = "UndecidedOverlayView";

    #endregion

    [SerializeField]
    private Color[] color;

    #region Properties

    private bool opened;

    #endregion

    #region Fields

    private SimpleList<UndecidedOverlayView> overlayViews = new SimpleList<UndecidedOverlayView>();

    /// <summary>
    /// Starting values chosen so the first added district sets both bounds.
    /// </summary>
    private int leastPopulation = int.MaxValue;
    private int mostPopulation = int.MinValue;

    #endregion

    #region Lifecycle

    public override void Awake()
    {
        base.Awake();

        Assertion.Assert(color.Length == 5);

        GameSignals.BEGIN_SETUP.AddListener(Reset);

        GameSignals.OPEN_UNDECIDED_OVERLAY.AddListener(OpenViews);
        GameSignals.CLOSE_UNDECIDED_OVERLAY.AddListener(CloseViews);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        GameSignals.BEGIN_SETUP.RemoveListener(Reset);

        GameSignals.OPEN_UNDECIDED_OVERLAY.RemoveListener(OpenViews);
        GameSignals.CLOSE_UNDECIDED_OVERLAY.RemoveListener(CloseViews);
    }

    #endregion

    #region Listeners

    private void Reset(ISignalParameters parameters)
    {
        // Only the bounds are reset here; tracked overlay views stay in the list.
        leastPopulation = int.MaxValue;
        mostPopulation = int.MinValue;
    }

    public override void CurrentMapDistrictsAdded(DistrictViewModel district)
    {
        var view = InstantiateView(OVERLAY_PREFAB, district) as UndecidedOverlayView;
        view.gameObject.name = district.Identifier + ".UndecidedOverlayView";

        var signal = GameSignals.ADD_DISTRICT_OVERLAY_UI;
        signal.ClearParameters();
        signal.AddParameter("UiElement", view.gameObject);
        signal.Dispatch();

        // Overlays start hidden and appear only when the overlay is opened.
        view.Hide();

        overlayViews.Add(view);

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
        // FindView searches the list linearly by district identifier and returns null when no view
        // matches.
        var view = FindView(district.Identifier);
        overlayViews.Remove(view);
        view.Recycle();
    }

    private UndecidedOverlayView FindView(string districtId)
    {
        for (int i = 0; i < overlayViews.Count; i++)
        {
            if (overlayViews[i].District.Identifier.Equals(districtId))
            {
                return overlayViews[i];
            }
        }

        return null;
    }

    private void OpenViews(ISignalParameters parameters)
    {
        // Set before the traversal because Visit reads this flag to choose how to draw.
        opened = true;

        TraverseDistrictViews();

        for (int i = 0; i < overlayViews.Count; i++)
        {
            overlayViews[i].Show();
        }

        // Dispatched only on open, after every overlay is shown.
        GameSignals.TUTORIAL_OVERLAY.Dispatch();
    }

    private void CloseViews(ISignalParameters parameters)
    {
        opened = false;

        TraverseDistrictViews();

        for (int i = 0; i < overlayViews.Count; i++)
        {
            overlayViews[i].Hide();
        }
    }

    private void TraverseDistrictViews()
    {
        var signal = GameSignals.TRAVERSE_DISTRICT_ISLAND_VIEWS;
        signal.ClearParameters();
        // Passes this object, so Visit below receives the district island views.
        signal.AddParameter("Visitor", this);
        signal.Dispatch();
    }

    public void Visit(DistrictIslandView view)
    {
        if (opened)
        {
            var score = view.GetUndecidedScore();            
            // Clamps high scores, e.g. with 5 colors a score of 7 uses color[4], while a score of
            // 2 uses color[2].
            score = score >= color.Length ? color.Length - 1 : score;
            view.ShowAsColored(color[score]);
            view.ShowPlainBorder(ColorUtils.WHITE);
        }
        else
        {
            // With the overlay closed, islands go back to their texture and reputation border.
            view.ShowAsTextured();
            view.ShowBorderDueToReputation();
        }
    }

    #endregion
}
