/*
 * Shows the current candidate's command points in a label. Whenever any candidate's points change,
 * it also spawns a pooled floating label showing the gain or loss. Awake subscribes to
 * COMMAND_POINTS_CHANGED and OnDestroy unsubscribes, while candidate switches arrive through
 * CurrentCandidateChanged. Both paths skip AI-controlled candidates unless the ShowLogisticsForAi
 * game variable is set.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

public class CommandPointsView : CommandPointsViewViewBase
{
    /// <summary>
    /// Static, so it is shared by every instance; when false, AI candidates' points are neither
    /// shown nor animated.
    /// </summary>
    static readonly BoolGameVariable SHOW_LOGISTICS_FOR_AI = new BoolGameVariable("ShowLogisticsForAi");

    private const string ADD = "Add";
    private const string DEDUCT = "Deduct";

    [SerializeField]
    private Text label;
    [SerializeField]
    private PrefabManager prefabPool;
    [SerializeField]
    private float ghostLabelX;

    public override void Awake()
    {
        base.Awake();
        Assertion.AssertNotNull(label);
        Assertion.AssertNotNull(prefabPool);
        Assertion.AssertNotNull(ghostLabelX);
        GameSignals.COMMAND_POINTS_CHANGED.AddListener(OnCommandPointsChanged);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.COMMAND_POINTS_CHANGED.RemoveListener(OnCommandPointsChanged);
    }

    /// <summary>
    /// A null candidate or a hidden AI candidate leaves the label holding the previous value rather
    /// than clearing it.
    /// </summary>
    public override void CurrentCandidateChanged(CandidateViewModel currentCandidate)
    {
        base.CurrentCandidateChanged(currentCandidate);
        if (currentCandidate == null)
        {
            return;
        }
        if (currentCandidate.IsAiControlled() && !SHOW_LOGISTICS_FOR_AI.Value)
        {
            return;
        }
        label.text = currentCandidate.CommandPoints.ToString();
    }

    private void OnCommandPointsChanged(ISignalParameters parameters)
    {
        CandidateViewModel candidateViewModel = (CandidateViewModel)parameters.GetParameter("CandidateViewModel");

        if (candidateViewModel.IsAiControlled() && !SHOW_LOGISTICS_FOR_AI.Value)
        {
            return;
        }
        // LastValue is null when there is no earlier value to compare against, so that change
        // produces no floating label.
        if (candidateViewModel.CommandPointsProperty.LastValue != null)
        {
            ShowGhostEffect(candidateViewModel.CommandPoints, (int)candidateViewModel.CommandPointsProperty.LastValue);
        }
        // The floating label appears for any candidate that is not hidden, but the main label only
        // follows the current candidate.
        if (candidateViewModel == CandidatesManager.CurrentCandidate)
        {
            label.text = candidateViewModel.CommandPoints.ToString();
        }
    }

    /// <summary>
    /// Example: going from 3 to 5 gives a diff of 2, a green label with the signed difference and
    /// the Add trigger. Going from 5 to 3 gives red and Deduct, and equal values spawn nothing.
    /// </summary>
    private void ShowGhostEffect(int newCommandPoints, int prevCommandPoints)
    {
        int diff = newCommandPoints - prevCommandPoints;
        if (diff == 0)
        {
            return;
        }

        Color color;
        if (diff > 0) { color = ColorUtils.GREEN; }
        else { color = ColorUtils.RED; }

        GameObject ghostLabel = prefabPool.Request("GhostCommandPointsLabel");
        // Passing true keeps the world position while reparenting; the next line then pins local X
        // to ghostLabelX and keeps the prefab's Y and Z.
        ghostLabel.transform.SetParent(transform, true);
        ghostLabel.transform.localPosition = new Vector3(ghostLabelX, ghostLabel.transform.localPosition.y, ghostLabel.transform.localPosition.z);
        ghostLabel.transform.localScale = VectorUtils.ONE;

        Text ghostText = ghostLabel.GetComponent<Text>();
        ghostText.gameObject.Activate();
        ghostText.color = color;
        ghostText.text = diff.AsSignedText();

        TimedRecycle timedRecycle = ghostLabel.GetComponent<TimedRecycle>();
        // TimedRecycle returns the label to the pool after its timer, so this view never recycles
        // it itself.
        timedRecycle.Begin();

        Animator animator = ghostLabel.GetComponent<Animator>();
        if (diff > 0)
        {
            animator.SetTrigger(ADD);
        }
        else
        {
            animator.SetTrigger(DEDUCT);
        }
    }
}
