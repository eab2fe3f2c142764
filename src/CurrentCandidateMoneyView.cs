/*
 * Shows the current candidate's funds, animating the label from the shown amount to the new one,
 * and spawns a pooled floating label with the change. Money changes arrive through
 * CANDIDATE_MONEY_CHANGED. They are handled only for the current candidate, and for AI candidates
 * only when the ShowFundsForAi variable is set. Each handled change also dispatches FUNDS_ADDED or
 * FUNDS_DEDUCTED. One running tween is tracked so that a new change or a candidate switch cancels
 * it first.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

public class CurrentCandidateMoneyView : CurrentCandidateMoneyViewViewBase
{

    static private BoolGameVariable showFundsForAi = new BoolGameVariable("ShowFundsForAi");

    private const string ADD = "Add";
    private const string DEDUCT = "Deduct";

    [SerializeField]
    private Text moneyLabel;
    [SerializeField]
    private PrefabManager prefabPool;
    [SerializeField]
    private float ghostLabelX;
    
    /// <summary>
    /// The last counting tween, kept so it can be cancelled.
    /// </summary>
    private LTDescr previousTween;
    /// <summary>
    /// The amount currently on the label, updated on every tween step, so the next tween starts
    /// from what is shown.
    /// </summary>
    private int currentMoney;

    public override void Awake()
    {
        base.Awake();
        Assertion.AssertNotNull(moneyLabel);
        Assertion.AssertNotNull(prefabPool);
        Assertion.AssertNotNull(ghostLabelX);
        GameSignals.CANDIDATE_MONEY_CHANGED.AddListener(OnCandidateMoneyChanged);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.CANDIDATE_MONEY_CHANGED.RemoveListener(OnCandidateMoneyChanged);
    }

    public override void CurrentCandidateChanged(CandidateViewModel candidate)
    {
        base.CurrentCandidateChanged(candidate);
        // Stops a running count so its later steps cannot overwrite the new candidate's amount.
        if (previousTween != null && LeanTween.isTweening(previousTween.id))
        {
            LeanTween.cancel(previousTween.id);
        }
        if (candidate != null)
        {
            if (!candidate.IsAiControlled())
            {
                UpdateDisplay(candidate.Money);
            }
            else
            {
                if (showFundsForAi.Value)
                {
                    UpdateDisplay(candidate.Money);
                }
            }
        }
    }

    private void OnCandidateMoneyChanged(ISignalParameters parameters)
    {
        CandidateViewModel candidate = (CandidateViewModel)parameters.GetParameter("CandidateViewModel");
        
        if ( (CandidatesManager.CurrentCandidate == candidate) && (!candidate.IsAiControlled() || showFundsForAi.Value) )
        {
            // The floating label shows new minus previous money at once, independent of the
            // counting animation.
            ShowGhostEffect(candidate.Money, (int)candidate.MoneyProperty.LastValue);

            // Equal amounts fall into the else branch and dispatch FUNDS_DEDUCTED.
            if (candidate.Money > (int)candidate.MoneyProperty.LastValue)
            {
                GameSignals.FUNDS_ADDED.Dispatch();
            }
            else
            {
                GameSignals.FUNDS_DEDUCTED.Dispatch();
            }

            if (previousTween != null && LeanTween.isTweening(previousTween.id))
            {
                LeanTween.cancel(previousTween.id);
            }

            // Counts over two seconds from the displayed amount. Example: a tween from 1,000 to
            // 5,000 cancelled at 3,000, followed by a drop to 2,000, counts from 3,000 down to
            // 2,000.
            previousTween = LeanTween.value(gameObject, ((float tweenValue) => {
                UpdateDisplay((int)tweenValue);
            }), currentMoney, candidate.Money, 2);
        }
    }

    private void UpdateDisplay(int amount)
    {
        currentMoney = amount;
        // currentMoney is set first so the stored value always matches the label.
        moneyLabel.text = amount.AsCommaSeparated();
    }

    private void ShowGhostEffect(int newMoney, int prevMoney)
    {
        int diff = newMoney - prevMoney;
        if(diff == 0)
        {
            return;
        }

        Color color;
        if(diff > 0) { color = ColorUtils.GREEN; }
        else { color = ColorUtils.RED; }

        GameObject ghostLabel = prefabPool.Request("GhostFundsLabel");
        // Assigning parent keeps the world position; local X is then pinned to ghostLabelX.
        ghostLabel.transform.parent = transform;
        ghostLabel.transform.localPosition = new Vector3(ghostLabelX, ghostLabel.transform.localPosition.y, ghostLabel.transform.localPosition.z);
        ghostLabel.transform.localScale = VectorUtils.ONE;

        Text ghostText = ghostLabel.GetComponent<Text>();
        ghostText.gameObject.Activate();
        ghostText.color = color;
        ghostText.text = diff.AsSignedText();

        TimedRecycle timedRecycle = ghostLabel.GetComponent<TimedRecycle>();
        // TimedRecycle returns the label to the pool after its timer runs out.
        timedRecycle.Begin();

        Animator animator = ghostLabel.GetComponent<Animator>();
        if(diff > 0)
        {
            animator.SetTrigger(ADD);
        }
        else
        {
            animator.SetTrigger(DEDUCT);
        }
    }
}
