/*
 * Shows the campaign day number with an animation. Through a small state machine, it dispatches
 * DAY_COUNT_DISPLAY_FINISHED two seconds after each day change. The machine runs from Idle to Wait
 * to DispatchEnd and back to Idle, and Update drives it every frame.
 */
using Common;
using Common.Fsm;
using Common.Fsm.Action;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

public class DayNightView : DayNightViewViewBase
{

    private const string IDLE = "Idle";
    private const string BEGIN = "Begin";
    private const string FINISHED = "Finished";
    private const float WAIT_DURATION = 2.0f;
    private const string RESTART = "Restart";

    [SerializeField]
    private Text dayText;
    [SerializeField]
    private Animator animator;
    private int totalDays;
    private int currentDay;


    private Fsm fsm;

    public override void Awake()
    {
        base.Awake();
        PrepareFsm();
    }

    private void PrepareFsm()
    {
        fsm = new Fsm("DayNightView");

        FsmState idleState = fsm.AddState(IDLE);
        FsmState waitState = fsm.AddState("Wait");
        FsmState dispatchEndState = fsm.AddState("DispatchEnd");

        // Sends FINISHED after WAIT_DURATION seconds, which moves the machine to DispatchEnd.
        TimedWaitAction timedWaitAction = new TimedWaitAction(waitState, "SystemTime", FINISHED);
        timedWaitAction.Init(WAIT_DURATION);
        waitState.AddAction(timedWaitAction);

        dispatchEndState.AddAction(new FsmDelegateAction(dispatchEndState, delegate (FsmState owner) {
            GameSignals.DAY_COUNT_DISPLAY_FINISHED.Dispatch();
            // Returns the machine to Idle so the next BEGIN can start another cycle.
            owner.SendEvent(FINISHED);
        }));

        idleState.AddTransition(BEGIN, waitState);
        waitState.AddTransition(FINISHED, dispatchEndState);
        dispatchEndState.AddTransition(FINISHED, idleState);

        fsm.Start(IDLE);
    }

    public override void Update()
    {
        base.Update();
        fsm.Update();
    }

    public override void TotalDaysChanged(int value)
    {
        totalDays = value;
        UpdateDayText();
    }

    public override void DayCountChanged(int value)
    {
        // On the last day and on election day, the text, animation and signal are all left
        // untouched.
        if (CampaignManager.IsLastDay || CampaignManager.IsElectionDay)
        {
            return;
        }

        currentDay = value;
        UpdateDayText();

        // In AI optimisation mode the text still updates, but no animation plays and no finished
        // signal is sent.
        if (AiOptimization.IsAiOptimizationMode())
        {
            return;
        }
        fsm.SendEvent(BEGIN);
        animator.SetTrigger(RESTART);
    }

    private void UpdateDayText()
    {
        if (CampaignManager.IsLastDay || CampaignManager.IsElectionDay)
        {
            return;
        }

        string day = LocalizationCenter.GetTranslation("Day");
        // Counts up from the days-left value; for example, with 30 total days, 30 left shows Day 1
        // and 1 left shows Day 30.
        int displayDay = (totalDays - currentDay) + 1;
        dayText.text = string.Format("{0} {1}", day, displayDay);
        // Clears any pending restart; DayCountChanged sets the trigger again afterwards, so only
        // that path plays the animation.
        animator.ResetTrigger(RESTART);
    }
}
