/*
 * At each END_OF_WEEK signal, picks a random strategy entry and shows its staff portrait and
 * localized text. The listener is added in Awake and removed in OnDestroy. The pick avoids
 * repeating the last shown entry whenever more than one entry exists.
 */
using Game;
using UnityEngine;
using UnityEngine.UI;

public class StaffStrategyView : StaffStrategyViewViewBase
{

    [SerializeField]
    private StaffPortraitDisplay staffDisplay;

    [SerializeField]
    private Text strategyText;

    [SerializeField]
    private StaffStrategyData[] entries;

    /// <summary>
    /// -1 means nothing has been shown yet, so the first pick accepts any index.
    /// </summary>
    private int showedIndex = -1;

    public override void Awake()
    {
        base.Awake();

        Assertion.AssertNotNull(staffDisplay);
        Assertion.AssertNotNull(strategyText);
        Assertion.Assert(entries.Length > 0);

        GameSignals.END_OF_WEEK.AddListener(ShowNewStrategy);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        GameSignals.END_OF_WEEK.RemoveListener(ShowNewStrategy);
    }


    private void ShowNewStrategy(Common.Signal.ISignalParameters parameters)
    {
        var newIndex = -1;
        do
        {
            newIndex = Random.Range(0, entries.Length);
        } while (newIndex == showedIndex && entries.Length > 1);

        var entry = entries[newIndex];

        staffDisplay.UpdateDisplay(entry.StaffType, 0);
        strategyText.text = entry.LocalizedText;
        showedIndex = newIndex;
    }
}
