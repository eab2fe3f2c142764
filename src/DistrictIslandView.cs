using Common.Signal;
using Common.Utils;
using Game;
using UnityEngine;

// A district on the map, coloured by the overlays and bordered in the colour of the candidate who leads there.
public class DistrictIslandView : DistrictIslandViewViewBase
{
    private DistrictBorderRenderer border;

    internal static readonly System.Collections.Generic.List<DistrictIslandView> Islands = new System.Collections.Generic.List<DistrictIslandView>();

    private const string SCANDAL_TOKEN_VIEW = "ScandalTokenView";

    private readonly System.Collections.Generic.Dictionary<ScandalViewModel, ViewBase> scandalTokens = new System.Collections.Generic.Dictionary<ScandalViewModel, ViewBase>();

    public override void Awake()
    {
        base.Awake();
        border = GetComponent<DistrictBorderRenderer>();
        Assertion.AssertNotNull(border);
        GameSignals.TRAVERSE_DISTRICT_ISLAND_VIEWS.AddListener(Traverse);
        Islands.Add(this);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.TRAVERSE_DISTRICT_ISLAND_VIEWS.RemoveListener(Traverse);
        Islands.Remove(this);
    }

    private void Traverse(ISignalParameters parameters)
    {
        ((IVisitor<DistrictIslandView>)parameters.GetParameter("Visitor")).Visit(this);
    }

    // The island's name tells of a blockade on it.
    public override void BlockedChanged(bool value)
    {
        GetComponent<UnityEngine.UI.Text>().text = District.LocalizedName + (value ? " (blockade)" : "");
    }

    // Each candidate's scandals in the district have a token on the island.
    public override void ScandalsAdded(ScandalViewModel scandal)
    {
        ViewBase token = InstantiateView(SCANDAL_TOKEN_VIEW, scandal);
        token.gameObject.name = Identifier + "Scandals" + (scandal.Index + 1);
        token.transform.SetParent(transform);
        scandalTokens[scandal] = token;
    }

    public override void ScandalsRemoved(ScandalViewModel scandal)
    {
        Destroy(scandalTokens[scandal].gameObject);
        scandalTokens.Remove(scandal);
    }

    public Transform CachedTransform
    {
        get { return transform; }
    }

    public void ShowAsColored(Color color)
    {
        border.BorderColor = color;
        border.Show();
    }

    public void ShowPlainBorder(Color color)
    {
        border.ShowFull();
    }

    public void ShowAsTextured()
    {
        border.Hide();
    }

    // The undecided voters' factors the current candidate leads in: voters, patrons, platform, fewer scandals, more acts.
    public int GetUndecidedScore()
    {
        return GetUndecidedScore(District.ParentDistrictsManager.ParentModelCenter.CandidatesManager.CurrentCandidate);
    }

    // How many of the five factors the undecided voters weigh the candidate leads in.
    public int GetUndecidedScore(CandidateViewModel candidate)
    {
        string self = candidate.Identifier;
        string opponent = candidate.Opponent.Identifier;
        bool[] leads = {
            District.FindReputation(self).Value > District.FindReputation(opponent).Value,
            District.GetAveragePatronRelationship(self) > District.GetAveragePatronRelationship(opponent),
            GetPlatformPoints(candidate) > GetPlatformPoints(candidate.Opponent),
            District.FindScandal(self).DisplayCount < District.FindScandal(opponent).DisplayCount,
            District.FindActionCount(self).Value > District.FindActionCount(opponent).Value
        };
        return System.Array.FindAll(leads, lead => lead).Length;
    }

    // Each platform issue scores its value times the level of the district's concern for it.
    private int GetPlatformPoints(CandidateViewModel candidate)
    {
        int points = 0;
        foreach (IssueViewModel issue in candidate.Issues)
        {
            ConcernViewModel concern = District.FindConcern(issue.Name);
            points += concern == null ? 0 : concern.Level * issue.Value;
        }
        return points;
    }

    // A tie shows no border.
    public void ShowBorderDueToReputation()
    {
        int candidate1 = District.ReputationCollection[0].Value;
        int candidate2 = District.ReputationCollection[1].Value;
        if (candidate1 == candidate2)
        {
            return;
        }
        CandidatesManagerViewModel candidates = District.ParentDistrictsManager.ParentModelCenter.CandidatesManager;
        border.BorderColor = GameTheme.ResolveThemeColor(candidate1 > candidate2 ? candidates.Candidate1 : candidates.Candidate2);
        border.Show();
    }
}
