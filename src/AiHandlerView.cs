using System.Collections;

using Common.Signal;
using Game;
using UnityEngine;

// The AI players: once the candidates exist each AI candidate's own strategy is readied; on an AI candidate's turn its staff are commanded, then its strategy plans and takes one step at a time, each after the last one's action is done, until no task is left.
public class AiHandlerView : AiHandlerViewViewBase
{
    // One for each candidate, in the candidates' order: each AI candidate plans with its own.
    [SerializeField]
    private AiStrategy[] strategies;

    private AiStrategy strategy;

    [SerializeField]
    private ScorerSetData scorerSet;

    // A turn ends after this many steps even if a step went nowhere.
    private const int MAX_STEPS = 64;

    private bool playing;

    private int steps;

    public override void Awake()
    {
        base.Awake();
        Assertion.Assert(strategies.Length == 2);
        GameSignals.ACTION_EXECUTION_COMPLETED.AddListener(StepLater);
        GameSignals.CONSUME_ACTION.AddListener(ConsumeAction);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.ACTION_EXECUTION_COMPLETED.RemoveListener(StepLater);
        GameSignals.CONSUME_ACTION.RemoveListener(ConsumeAction);
    }

    public override void InitializeCandidatesExecuted()
    {
        foreach (CandidateViewModel candidate in CandidatesManager.Candidates)
        {
            if (candidate.IsAiControlled())
            {
                strategies[CandidatesManager.GetCandidateIndex(candidate)].SetScorerSet(scorerSet);
                strategies[CandidatesManager.GetCandidateIndex(candidate)].Init(candidate);
            }
        }
    }

    public override void SwitchTurnExecuted()
    {
        BeginTurnIfAi();
    }

    public override void InitialSwitchTurnExecuted()
    {
        BeginTurnIfAi();
    }

    private void BeginTurnIfAi()
    {
        // No turn is played once the campaign has reached its election day.
        if (CandidatesManager.CurrentCandidate.IsAiControlled() && !CandidatesManager.CampaignManager.IsElectionDay)
        {
            StartCoroutine(BeginTurn());
        }
    }

    // A frame later, once the turn's command points are given.
    private IEnumerator BeginTurn()
    {
        yield return null;
        CandidateViewModel candidate = CandidatesManager.CurrentCandidate;
        foreach (StaffViewModel staff in candidate.StaffList)
        {
            ExecuteCommand(candidate.SpendCommandPoints, staff);
        }
        playing = true;
        steps = 0;
        strategy = strategies[CandidatesManager.GetCandidateIndex(candidate)];
        strategy.PlanTurn();
        Step();
    }

    private void Step()
    {
        if (++steps <= MAX_STEPS)
        {
            strategy.Plan();
            if (strategy.HasMoreTasks())
            {
                strategy.ExecuteCurrentTask();
                return;
            }
        }
        playing = false;
        ExecuteSwitchTurn();
    }

    private void StepLater(ISignalParameters parameters)
    {
        if (playing)
        {
            StartCoroutine(StepNextFrame());
        }
    }

    private IEnumerator StepNextFrame()
    {
        yield return null;
        Step();
    }

    // An action only spent, with nothing done, is no act in the district.
    private void ConsumeAction(ISignalParameters parameters)
    {
        StaffViewModel staff = (StaffViewModel)parameters.GetParameter("StaffViewModel");
        staff.actionCount = staff.actionCount - 1;
    }
}
