/*
 * Drives the campaign state machine from the day count. RESTART_TURN_SEQUENCE starts the
 * day-to-day state and then checks the current count. Each later change of DayCount moves the
 * campaign to its last day when one day remains, or starts the election once none remain.
 * OnElectionDay dispatches ELECTION_DAY.
 */
using Common.Signal;
using Game;

// Moves the campaign through its states as its days run down.
public class CampaignManagerView : CampaignManagerViewViewBase
{
    public override void Awake()
    {
        base.Awake();
        GameSignals.RESTART_TURN_SEQUENCE.AddListener(StartCampaign);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.RESTART_TURN_SEQUENCE.RemoveListener(StartCampaign);
    }

    public override void Bind()
    {
        base.Bind();
        // Binds DayCountChanged to the day count, so every change of DayCount is checked.
        this.BindProperty(CampaignManager._DayCountProperty, DayCountChanged);
    }

    private void StartCampaign(ISignalParameters parameters)
    {
        CampaignManager.CampaignState.StartDayToDay.Invoke();
        // A one-day campaign's first day is already its last.
        DayCountChanged(CampaignManager.DayCount);
    }

    private void DayCountChanged(int dayCount)
    {
        // The DayToDay check stops GoToLastDay from firing again if the count is set to 1 while
        // the last day is already running.
        if (CampaignManager.IsLastDay && CampaignManager.CampaignState.Value is DayToDay)
        {
            ExecuteGoToLastDay();
        }
        else if (CampaignManager.IsElectionDay)
        {
            CampaignManager.CampaignState.StartElection.Invoke();
        }
    }

    public override void OnElectionDay()
    {
        GameSignals.ELECTION_DAY.Dispatch();
    }
}
