/*
 * Plays a full-screen fade when REQUEST_SCENE_TRANSITION is dispatched, using a three-state
 * machine that goes Idle, FadeOut, FadeIn and back to Idle. FadeOut raises fadeCover's alpha to 1
 * over one second. FadeIn runs the caller's transition callback while the screen is covered, then
 * fades back to 0. Play copies the optional TransitionAction and FinishAction callbacks from the
 * signal parameters into fields that the FadeIn action reads later, so a second request overwrites
 * them. Each tween is wrapped in a push and pop of the input layer named by inputLayerName, and in
 * AI optimization mode both fades are skipped while the callbacks still run.
 */
using UnityEngine;
using UnityEngine.UI;


using Common;
using Common.Fsm;
using Common.Signal;
using Common.Time;

namespace Game
{
internal class FadeTransitionHandler: MonoBehaviour
{
    [SerializeField]
    private Image fadeCover;

    [SerializeField]
    private string inputLayerName;

    private Fsm fsm;

    private void Awake()
    {
        Assertion.AssertNotNull(fadeCover);
        Assertion.AssertNotEmpty(inputLayerName);

        // The cover starts hidden and the FadeOut action reactivates it before tweening.
        fadeCover.gameObject.Deactivate();

        PrepareFsm();

        GameSignals.REQUEST_SCENE_TRANSITION.AddListener(Play);
    }

    private void OnDestroy()
    {
        GameSignals.REQUEST_SCENE_TRANSITION.RemoveListener(Play);
    }

    private void PrepareFsm()
    {
        fsm = new Fsm("FadeTransitionHandler");

        FsmState idle = fsm.AddState(IDLE);
        FsmState fadeOut = fsm.AddState("FadeOut");
        FsmState fadeIn = fsm.AddState("FadeIn");

        fadeOut.AddAction(new FsmDelegateAction(fadeOut, delegate(FsmState owner)
        {
            // In AI optimization mode the fade is skipped and FINISHED is sent at once, so FadeIn
            // still runs and both callbacks still fire.
            if(AiOptimization.IsAiOptimizationMode() == true) {
                owner.SendEvent(FINISHED);
                return;
            }
            // The layer is pushed for the tween's duration and popped in its completion handler,
            // so each fade pairs one push with one pop.
            InputLayerUtils.PushInputLayer(inputLayerName);
            
            fadeCover.gameObject.Activate();
            // Tweens to alpha 1 over 1 second with ease-out. The machine moves to FadeIn only on
            // completion, so the screen is fully covered when transitionAction runs.
            LeanTween.alpha(fadeCover.rectTransform, 1.0f, 1.0f)
                .setEase(LeanTweenType.easeOutQuad)
                .setOnComplete(delegate()
                {
                    InputLayerUtils.PopInputLayer(inputLayerName);

                    owner.SendEvent(FINISHED);
                });
        }));

        fadeIn.AddAction(new FsmDelegateAction(fadeIn, delegate(FsmState owner)
        {
            // This runs before the fade-in in both modes, while the cover is still opaque in
            // normal mode.
            if(transitionAction != null) {
                transitionAction();
            }

            if(AiOptimization.IsAiOptimizationMode() == true) {
                if(finishAction != null) {
                    finishAction();
                }
                owner.SendEvent(FINISHED);
                return;
            }

            InputLayerUtils.PushInputLayer(inputLayerName);

            LeanTween.alpha(fadeCover.rectTransform, 0.0f, 1.0f)
                .setEase(LeanTweenType.easeOutQuad)
                .setOnComplete(delegate()
                {
                    InputLayerUtils.PopInputLayer(inputLayerName);

                    // The cover is deactivated only once it has reached alpha 0. finishAction then
                    // runs before the machine returns to Idle.
                    fadeCover.gameObject.Deactivate();

                    if(finishAction != null) {
                        finishAction();
                    }

                    owner.SendEvent(FINISHED);
                });
        }));

        // Only Idle accepts PLAY; FadeOut and FadeIn leave on FINISHED, which their tween
        // completion handlers send.
        idle.AddTransition(PLAY, fadeOut);
        fadeOut.AddTransition(FINISHED, fadeIn);
        fadeIn.AddTransition(FINISHED, idle);

        fsm.Start(IDLE);
    }

    private void Update()
    {
        fsm.Update();
    }

    private void Play(ISignalParameters parameters)
    {
        // Both callbacks are reset first so that a request without them does not reuse the
        // previous request's actions. A parameter that is not a System.Action becomes null through
        // the as cast.
        transitionAction = null;
        if(parameters.HasParameter(TRANSITION_ACTION_KEY) == true) {
            transitionAction = parameters.GetParameter(TRANSITION_ACTION_KEY) as System.Action;
        }
        finishAction = null;
        if(parameters.HasParameter(FINISH_ACTION_KEY) == true) {
            finishAction = parameters.GetParameter(FINISH_ACTION_KEY) as System.Action;
        }
        fsm.SendEvent(PLAY);
    }

    private System.Action transitionAction;
    private System.Action finishAction;

    private const string IDLE = "Idle";
    private const string PLAY = "Play";
    private const string FINISHED = "Finished";

    private const string TRANSITION_ACTION_KEY = "TransitionAction";
    private const string FINISH_ACTION_KEY = "FinishAction";
}
} // namespace Game
