/*
 * Provides a concerns overlay: one ConcernsOverlayView per map district, shown or hidden together
 * on the open and close signals, with district islands recoloured through the
 * TRAVERSE_DISTRICT_ISLAND_VIEWS visitor. When the overlay is open, Visit colours each island by
 * how well the current candidate's issues match that district. When it is closed, Visit restores
 * the textured look and the reputation border. Opening also dispatches TUTORIAL_OVERLAY after the
 * views are shown.
 */
using Common;
using Common.Signal;
using Common.Utils;
using Game;
using UnityEngine;

public class ConcernsOverlayManagerView : ConcernsOverlayManagerViewViewBase, IVisitor<DistrictIslandView>
{
    private const string CONCERNS_OVERLAY_VIEW_PREFAB = "ConcernsOverlayView";

    /// <summary>
    /// Exactly three colours, indexed directly by the value from ResolveIssuesMatch.
    /// </summary>
    [SerializeField]
    private Color[] colors;
    /// <summary>
    /// Set before each traversal because Visit branches on it.
    /// </summary>
    private bool opened;
    private SimpleList<ConcernsOverlayView> concernsViews = new SimpleList<ConcernsOverlayView>();

    public override void Awake()
    {
        base.Awake();
        Assertion.Assert(colors.Length == 3);
        GameSignals.OPEN_CONCERNS_OVERLAY.AddListener(OpenViews);
        GameSignals.CLOSE_CONCERNS_OVERLAY.AddListener(CloseViews);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.OPEN_CONCERNS_OVERLAY.RemoveListener(OpenViews);
        GameSignals.CLOSE_CONCERNS_OVERLAY.RemoveListener(CloseViews);
    }

    public override void CurrentMapDistrictsAdded(DistrictViewModel district)
    {
        ConcernsOverlayView view = (ConcernsOverlayView)InstantiateView(CONCERNS_OVERLAY_VIEW_PREFAB, district) as ConcernsOverlayView;
        view.gameObject.name = district.Identifier + ".ConcernsOverlayView";
        var signal = GameSignals.ADD_DISTRICT_OVERLAY_UI;
        // Cleared first because the shared signal object may still carry parameters from an
        // earlier dispatch.
        signal.ClearParameters();
        signal.AddParameter("UiElement", view.gameObject);
        signal.Dispatch();
        // Hidden until the overlay opens.
        view.Hide();
        concernsViews.Add(view);
    }

    public override void CurrentMapDistrictsRemoved(DistrictViewModel item)
    {
        ConcernsOverlayView concernsView = FindView(item.Identifier);
        concernsViews.Remove(concernsView);
        concernsView.Recycle();
    }

    /// <summary>
    /// Linear scan by district identifier; returns null when no view matches.
    /// </summary>
    private ConcernsOverlayView FindView(string districtId)
    {
        for (int i = 0; i < concernsViews.Count; ++i)
        {
            if (concernsViews[i].District.Identifier.Equals(districtId))
            {
                return concernsViews[i];
            }
        }
        return null;
    }

    private void OpenViews(ISignalParameters parameters)
    {
        opened = true;
        TraverseDistrictViews();
        for (int i = 0; i < concernsViews.Count; ++i)
        {
            concernsViews[i].Show();
        }
        
        // Sent only after the views are visible; closing sends nothing of this kind.
        GameSignals.TUTORIAL_OVERLAY.Dispatch();
    }

    private void CloseViews(ISignalParameters parameters)
    {
        opened = false;
        TraverseDistrictViews();
        for (int i = 0; i < concernsViews.Count; ++i)
        {
            concernsViews[i].Hide();
        }
    }

    private void TraverseDistrictViews()
    {
        var signal = GameSignals.TRAVERSE_DISTRICT_ISLAND_VIEWS;
        signal.ClearParameters();
        signal.AddParameter("Visitor", this);
        signal.Dispatch();
    }

    public void Visit(DistrictIslandView view)
    {
        if (opened)
        {
            CandidateViewModel candidate = DistrictsManager.ParentModelCenter.CandidatesManager.CurrentCandidate;
            // The district model is looked up from the island's identifier rather than read from
            // the view's District.
            DistrictViewModel district = view.Identifier.GetDistrictViewModel();
            // The result must be 0, 1 or 2 to index the three-colour array.
            int index = DistrictViewModel.ResolveIssuesMatch(candidate, district);
            view.ShowAsColored(colors[index]);
            view.ShowPlainBorder(ColorUtils.WHITE);
        }
        else
        {
            view.ShowAsTextured();
            view.ShowBorderDueToReputation();
        }
    }
}
