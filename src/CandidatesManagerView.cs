using System.Collections;
using System.Collections.Generic;

using Common.Signal;
using Game;

// Prepares the candidates of a new game and runs its turns: each day the player plays, then the opponent, then the day ends.
public class CandidatesManagerView : CandidatesManagerViewViewBase
{
    private const string CANDIDATE_INVISIBLE_VIEW = "CandidateInvisibleView";

    private const int DAYS_A_WEEK = 7;

    private const string GET_DAY_NUMBER = "GetDayNumber";

    private const string GET_CANDIDATE_VIEW_MODEL = "GetCandidateViewModel";

    private bool awaitingDayDisplay;

    private readonly Dictionary<CandidateViewModel, ViewBase> candidateViews = new Dictionary<CandidateViewModel, ViewBase>();

    public override void Awake()
    {
        base.Awake();
        GameSignals.PREPARE_CANDIDATES.AddListener(PrepareCandidates);
        GameSignals.RESTART_TURN_SEQUENCE.AddListener(RestartTurnSequence);
        GameSignals.END_TURN_REQUESTED.AddListener(EndTurn);
        GameSignals.DAY_COUNT_DISPLAY_FINISHED.AddListener(StartDay);
        // The campaign's day, the first being 1.
        Common.Query.QuerySystem.RegisterResolver(GET_DAY_NUMBER, (request, result) => {
            CampaignManagerViewModel campaign = CandidatesManager.CampaignManager;
            result.Set(campaign.TotalDays - campaign.DayCount + 1);
        });
        Common.Query.QuerySystem.RegisterResolver(GET_CANDIDATE_VIEW_MODEL, (request, result) => {
            result.Set(CandidatesManager.FindCandidate((string)request.GetParameter("CandidateId")));
        });
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.PREPARE_CANDIDATES.RemoveListener(PrepareCandidates);
        GameSignals.RESTART_TURN_SEQUENCE.RemoveListener(RestartTurnSequence);
        GameSignals.END_TURN_REQUESTED.RemoveListener(EndTurn);
        GameSignals.DAY_COUNT_DISPLAY_FINISHED.RemoveListener(StartDay);
        Common.Query.QuerySystem.RemoveResolver(GET_DAY_NUMBER);
        Common.Query.QuerySystem.RemoveResolver(GET_CANDIDATE_VIEW_MODEL);
    }

    private void PrepareCandidates(ISignalParameters parameters)
    {
        ExecuteInitializeCandidates();
        StartCoroutine(DispatchCandidatesInitialized());
    }

    // One frame later, so the districts of the same setup exist too when it is heard.
    private IEnumerator DispatchCandidatesInitialized()
    {
        yield return null;
        GameSignals.CANDIDATES_INITIALIZED.Dispatch();
    }

    public override void Bind()
    {
        base.Bind();
        this.BindCommandExecuted(CandidatesManager.SetPlayerCharacterId, GameSignals.CANDIDATE_SELECTION_CHANGED.Dispatch);
        this.BindCommandExecuted(CandidatesManager.SetPlayerCandidateName, GameSignals.CANDIDATE_SELECTION_CHANGED.Dispatch);
    }

    public override void CandidatesAdded(CandidateViewModel candidate)
    {
        candidateViews[candidate] = InstantiateView(CANDIDATE_INVISIBLE_VIEW, candidate);
    }

    public override void CandidatesRemoved(CandidateViewModel candidate)
    {
        Destroy(candidateViews[candidate].gameObject);
        candidateViews.Remove(candidate);
    }

    private void RestartTurnSequence(ISignalParameters parameters)
    {
        ExecuteInitialSwitchTurn();
    }

    public override void InitialSwitchTurnExecuted()
    {
        awaitingDayDisplay = false;
        StartTurn(null);
    }

    // Only a day that has ended has its display start the next turn; the first day's display, during setup, starts none.
    private void StartDay(ISignalParameters parameters)
    {
        if (awaitingDayDisplay)
        {
            awaitingDayDisplay = false;
            StartTurn(null);
        }
    }

    private void StartTurn(ISignalParameters parameters)
    {
        ExecuteRunStartOfTurnProcesses();
        ExecuteAssignCommandPoints();

        Signal signal = GameSignals.CANDIDATE_TURN_CONTROL_STARTED;
        signal.ClearParameters();
        signal.AddParameter("CurrentCandidate", CandidatesManager.CurrentCandidate);
        signal.Dispatch();

        Signal openEvent = GameSignals.OPEN_RANDOM_EVENT;
        openEvent.ClearParameters();
        openEvent.AddParameter("CandidateViewModel", CandidatesManager.CurrentCandidate);
        openEvent.Dispatch();
    }

    private void EndTurn(ISignalParameters parameters)
    {
        if (!CandidatesManager.CurrentCandidate.IsAiControlled())
        {
            ExecuteSwitchTurn();
        }
    }

    public override void SwitchTurnExecuted()
    {
        GameSignals.SWITCH_TURN_EXECUTED.Dispatch();
        if (CandidatesManager.CurrentCandidate == CandidatesManager.Candidate2)
        {
            GameSignals.CANDIDATE_2_TURN.Dispatch();
            StartTurn(null);
        }
        else
        {
            EndDay();
        }
    }

    // Both candidates have played: salaries are paid and a day goes by. The day display starts the next day's turns, except on the last day, which it does not show.
    private void EndDay()
    {
        ExecuteEndDay();
        GameSignals.END_DAY_TRANSITION.Dispatch();
        GameSignals.DAY_ENDED.Dispatch();

        CampaignManagerViewModel campaign = CandidatesManager.CampaignManager;
        if ((campaign.TotalDays - campaign.DayCount + 1) % DAYS_A_WEEK == 0)
        {
            GameSignals.END_OF_WEEK.Dispatch();
            GameSignals.PROCESS_WEEKEND_REPORT.Dispatch();
        }
        awaitingDayDisplay = true;
        ExecuteCommand(campaign.EndDay);
        if (campaign.IsElectionDay)
        {
            // The campaign is over: no day follows, and the last day's screen tallies each district before the count.
            awaitingDayDisplay = false;
            LastDaySettingsViewModel lastDay = GameManager.Container.Resolve<LastDaySettingsController>().LastDaySettings;
            lastDay.Player = CandidatesManager.Candidate1;
            lastDay.AI = CandidatesManager.Candidate2;
            ExecuteCommand(lastDay.TallyVotes);
        }
        if (!campaign.IsElectionDay && (campaign.IsLastDay || AiOptimization.IsAiOptimizationMode()))
        {
            awaitingDayDisplay = false;
            StartTurn(null);
        }
    }
}
