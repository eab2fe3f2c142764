/*
 * Shows the days left as a localised label and a fill bar, and redraws both when the language
 * changes. Negative day counts are ignored.
 */
using Game;
using Common;
using Common.Signal;
using UnityEngine;
using UnityEngine.UI;

public class DayCountView : DayCountViewViewBase
{

    private const string DAYS_LEFT_PLURAL = " days left";
    private const string DAYS_LEFT_SINGULAR = " day left";

    [SerializeField]
    private Text turnCountLabel;
    [SerializeField]
    private Slider bar;

    public override void Awake()
    {
        base.Awake();
        Assertion.AssertNotNull(turnCountLabel);
        Assertion.AssertNotNull(bar);
        GameSignals.LANGUAGE_CHANGED.AddListener(OnLanguageChanged);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.LANGUAGE_CHANGED.RemoveListener(OnLanguageChanged);
    }

    public override void DayCountChanged(int dayCount)
    {
        if(dayCount >= 0)
        {
            UpdateDislay(dayCount);
        }   
    }

    private void UpdateDislay(int dayCount)
    {
        string days = LocalizationCenter.GetTranslation("DaysLeft");
        turnCountLabel.text = days + ": " + dayCount;
        // The fraction of the campaign remaining; for example, 15 of 30 days gives 0.5.
        bar.value = ((float)dayCount / (float)CampaignManager.TotalDays);
    }

    private void OnLanguageChanged(ISignalParameters parameters)
    {
        // Reads the day count from CampaignManager because the language signal does not carry it.
        UpdateDislay(CampaignManager.DayCount);
    }
}
