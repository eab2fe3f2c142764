/*
 * Keeps one CommandRequirementView per district of the current map, and on the open and close
 * signals shows or hides them all while recolouring the district islands. Recolouring goes through
 * a visitor: TraverseDistrictViews dispatches TRAVERSE_DISTRICT_ISLAND_VIEWS carrying this object,
 * and listeners call Visit for each island, which branches on the opened flag. Opening colours
 * each island by how the current candidate stands with that district's Influence patron. Closing
 * restores the textured look and the reputation border.
 */
using Common;
using Common.Signal;
using Common.Utils;
using Game;
using UnityEngine;

public class CommandRequirementsManagerView : CommandRequirementsManagerViewViewBase, IVisitor<DistrictIslandView>
{
    private const string COMMAND_REQUIREMENT_VIEW_PREFAB = "CommandRequirementView";

    /// <summary>
    /// Must hold exactly five colours, indexed by logistics effect plus two.
    /// </summary>
    [SerializeField]
    private Color[] colors;
    /// <summary>
    /// Read by Visit, so it is set before each traversal rather than after.
    /// </summary>
    private bool opened;
    private SimpleList<CommandRequirementView> cpViews = new SimpleList<CommandRequirementView>();

    public override void Awake()
    {
        base.Awake();
        Assertion.Assert(colors.Length == 5);
        GameSignals.OPEN_COMMAND_REQUIREMENTS.AddListener(OpenViews);
        GameSignals.CLOSE_COMMAND_REQUIREMENTS.AddListener(CloseViews);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.OPEN_COMMAND_REQUIREMENTS.RemoveListener(OpenViews);
        GameSignals.CLOSE_COMMAND_REQUIREMENTS.RemoveListener(CloseViews);
    }

    public override void CurrentMapDistrictsAdded(DistrictViewModel district)
    {
        CommandRequirementView view = (CommandRequirementView)InstantiateView(COMMAND_REQUIREMENT_VIEW_PREFAB, district) as CommandRequirementView;
        view.gameObject.name = district.Identifier + ".CommandRequirementView";
        var signal = GameSignals.ADD_DISTRICT_OVERLAY_UI;
        // The signal object is shared, so parameters from an earlier dispatch are cleared before
        // adding this one.
        signal.ClearParameters();
        signal.AddParameter("UiElement", view.gameObject);
        signal.Dispatch();
        // New views start hidden and only appear when the overlay is opened.
        view.Hide();
        cpViews.Add(view);
    }

    public override void CurrentMapDistrictsRemoved(DistrictViewModel item)
    {
        CommandRequirementView cpView = FindView(item.Identifier);
        cpViews.Remove(cpView);
        cpView.Recycle();
    }

    /// <summary>
    /// Linear scan by district identifier; returns the first match, or null when no view matches.
    /// </summary>
    private CommandRequirementView FindView(string districtId)
    {
        for (int i = 0; i < cpViews.Count; ++i)
        {
            if (cpViews[i].District.Identifier.Equals(districtId))
            {
                return cpViews[i];
            }
        }
        return null;
    }

    private void OpenViews(ISignalParameters parameters)
    {
        opened = true;
        TraverseDistrictViews();
        for (int i = 0; i < cpViews.Count; ++i)
        {
            cpViews[i].Show();
        }
    }

    private void CloseViews(ISignalParameters parameters)
    {
        opened = false;
        TraverseDistrictViews();
        for (int i = 0; i < cpViews.Count; ++i)
        {
            cpViews[i].Hide();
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
            PatronViewModel patron = view.District.FindPatronByType(PatronType.Influence);
            RelationshipViewModel relationship = patron.FindRelationship(candidate.Identifier);
            int logisticsEffect = PatronViewModel.ResolveLogisticsEffect(relationship.Value);
            // Example: an effect of -2 uses colors[0], 0 uses colors[2] and 2 uses colors[4]; any
            // effect outside -2 to 2 falls outside the five-entry array.
            int index = logisticsEffect + 2;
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
