using Common.Signal;
using Common.Utils;
using Game;
using UnityEngine;

// A district on the map, coloured by the overlays and bordered in the colour of the candidate who leads there.
public class DistrictIslandView : DistrictIslandViewViewBase
{
    private DistrictBorderRenderer border;

    private const string SCANDAL_TOKEN_VIEW = "ScandalTokenView";

    private readonly System.Collections.Generic.Dictionary<ScandalViewModel, ViewBase> scandalTokens = new System.Collections.Generic.Dictionary<ScandalViewModel, ViewBase>();

    public override void Awake()
    {
        base.Awake();
        border = GetComponent<DistrictBorderRenderer>();
        Assertion.AssertNotNull(border);
        GameSignals.TRAVERSE_DISTRICT_ISLAND_VIEWS.AddListener(Traverse);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.TRAVERSE_DISTRICT_ISLAND_VIEWS.RemoveListener(Traverse);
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
