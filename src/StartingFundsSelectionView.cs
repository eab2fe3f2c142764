/*
 * Lets the player step through starting-fund options, which Start fetches with a query. Next and
 * previous wrap around, Randomize picks any index, and the START_UI_SETUP signal selects index 1.
 * Every change goes through ApplySelected. That method sends the amount to candidate 1 through
 * ExecuteSetCandidate1StartingFunds, rewrites the label, and dispatches STARTING_FUNDS_CHANGED.
 * allData stays null until Start runs.
 */
using Common.Query;
using Game;
using UnityEngine;
using UnityEngine.UI;
using Common.Signal;

public class StartingFundsSelectionView : StartingFundsSelectionViewViewBase
{

    [SerializeField]
    private Text fundsLabel;

    private StartingFundsData[] allData;
    private int selectedIndex;

    public override void Awake()
    {
        base.Awake();

        Assertion.AssertNotNull(fundsLabel);

        GameSignals.START_UI_SETUP.AddListener(SelectDefault);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        GameSignals.START_UI_SETUP.RemoveListener(SelectDefault);
    }

    public override void Start()
    {
        base.Start();
        allData = QuerySystem.Query<StartingFundsData[]>("GetAllStartingFundsData");
    }


    public void SelectNext()
    {
        // Wraps forward, e.g. with 3 entries index 2 becomes 0.
        selectedIndex = (selectedIndex + 1) % allData.Length;
        ApplySelected();
    }

    public void SelectPrevious()
    {
        var previousIndex = selectedIndex - 1;
        // Wraps backward, e.g. index 0 becomes the last index.
        selectedIndex = previousIndex  < 0 ? (allData.Length - 1) : previousIndex;
        ApplySelected();
    }

    private void SelectDefault(ISignalParameters parameters)
    {
        // The default is the second entry, so at least two options must exist.
        selectedIndex = 1;
        ApplySelected();
    }

    private void ApplySelected()
    {
        var current = allData[selectedIndex];
        ExecuteSetCandidate1StartingFunds(current.FundsAmount);
        // The label is the inline funds markup followed by the amount with comma separators.
        fundsLabel.text = " <a name=\"Funds\"><quad class=\"funds\"></a> " + Common.TextUtils.AsCommaSeparated(current.FundsAmount);

        GameSignals.STARTING_FUNDS_CHANGED.Dispatch();
    }


    public void Randomize()
    {
        selectedIndex = Random.Range(0, allData.Length);
        ApplySelected();
    }
}
