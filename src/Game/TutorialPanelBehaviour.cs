/*
 * Runs a tutorial panel's show-and-hide sequence with a state machine started from Start. Cover
 * fades a blocking overlay to 75% opacity. SlideIn moves the panel from off-screen right to x = 0,
 * and Wait holds until CLOSE_TUTORIAL is dispatched. SlideOut then fades the cover away and moves
 * the panel off-screen left; on completion it dispatches UNLOAD_TUTORIAL and, if doneSignalName is
 * set, that named signal. Off-screen positions come from preferredScreenWidth and the panel's own
 * width. Each frame the current state's name is copied into the serialized currentState field.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

using Common;
using Common.Fsm;
using Common.Signal;

namespace Game
{
internal class TutorialPanelBehaviour: MonoBehaviour
{
    [SerializeField]
    private RectTransform graphicRoot;
    [SerializeField]
    private float enterAndExitDuration = 0.5f;
    [SerializeField]
    private Image cover;

    [SerializeField]
    private int preferredScreenWidth = 1366;
    
    [SerializeField]
    private string doneSignalName;

    [SerializeField]
    private string currentState;

    private Vector3 rightPosition;
    private Vector3 leftPosition;

    private Fsm fsm;
    private void Awake()
    {
        Assertion.AssertNotNull(graphicRoot);
        Assertion.AssertNotNull(cover);

        PrepareFsm();

        // The panel is placed off-screen right and deactivated before Start starts the state
        // machine.
        SetToHiddenPosition();

        GameSignals.CLOSE_TUTORIAL.AddListener(Close);
    }

    private void OnDestroy()
    {
        GameSignals.CLOSE_TUTORIAL.RemoveListener(Close);
    }

    private void Start()
    {
        Play();      
    }

    private void PrepareFsm()
    {
        fsm = new Fsm(gameObject.name + ".GraphicIntermission");

        FsmState applyCover = fsm.AddState(COVER);
        FsmState slideIn = fsm.AddState("SlideIn");
        FsmState userWait = fsm.AddState("Wait");
        FsmState slideOut = fsm.AddState(SLIDE_OUT);

        applyCover.AddAction(new FsmDelegateAction(applyCover, delegate(FsmState owner) {
            // ApplyCover sends FINISHED itself when its tween completes.
            ApplyCover();
        }));

        slideIn.AddAction(new FsmDelegateAction(slideIn, delegate(FsmState owner) {
            // The panel is reactivated here because SetToHiddenPosition deactivated it.
            graphicRoot.gameObject.Activate();

            // Anchored X of 0 is the resting position. The tween's completion moves the machine to
            // Wait.
            LeanTween.moveX(graphicRoot, 0f, enterAndExitDuration)
                .setEase(LeanTweenType.easeInQuad)
                .setOnComplete(delegate() {
                    owner.SendEvent(FINISHED);
                });
        }));

        slideOut.AddAction(new FsmDelegateAction(slideOut, delegate(FsmState owner) {
            // The cover fade-out and the slide-out run side by side with the same duration.
            RemoveCover();

            LeanTween.moveX(graphicRoot, DestinationPosition, enterAndExitDuration)
                .setEase(LeanTweenType.easeInQuad)
                    .setOnComplete(delegate(){
                        // UNLOAD_TUTORIAL is dispatched first, then the optional done signal
                        // looked up by name.
                        GameSignals.UNLOAD_TUTORIAL.Dispatch();
                        if(string.IsNullOrEmpty(doneSignalName) == false) {
                            GameSignals.GetSignal(doneSignalName).Dispatch();
                        }
                    });
        }));

        applyCover.AddTransition(FINISHED, slideIn);
        slideIn.AddTransition(FINISHED, userWait);
        // Only Wait defines a CLOSE transition, so a CLOSE_TUTORIAL dispatched during Cover or
        // SlideIn has none to follow.
        userWait.AddTransition(CLOSE, slideOut);
    }

    private void Update()
    {
        fsm.Update();

        if(fsm.GetCurrentState() != null) {
            currentState = fsm.GetCurrentState().GetName();
        }
    }

    private void Play()
    {
        fsm.Start(COVER);
    }

    private float HiddenRightPosition
    {
        get {
            // Half the preferred width, taken by an integer shift, plus half the panel width puts
            // the panel just past the right edge. For example, 1366 and a 400-wide panel give 683
            // + 200 = 883.
            float halfScreenWidth = preferredScreenWidth >> 1;
            float positionX = halfScreenWidth + 
                              (graphicRoot.rect.width * 0.5f);
            return positionX;
        }
    }

    private float HiddenLeftPosition
    {
        // Mirror of the right position, so -883 in that example.
        get { return -HiddenRightPosition; }
    }

    /// <summary>
    /// Panels enter from the right.
    /// </summary>
    private float HiddenPosition
    {
        get { return HiddenRightPosition; }
    }

    /// <summary>
    /// Panels leave to the left, the side opposite where they entered.
    /// </summary>
    private float DestinationPosition
    {
        get { return HiddenLeftPosition; }
    }

    private IEnumerator<float> PlayBehaviour()
    {
        // Allow one frame for the various scripts to set all the settings.
        yield return 0.0f;
        SetToHiddenPosition();
        Play();
    }

    private void SetToHiddenPosition()
    {
        Vector3 position = graphicRoot.anchoredPosition3D;
        graphicRoot.anchoredPosition3D = new Vector3(HiddenPosition, position.y, position.z);
        graphicRoot.gameObject.Deactivate();
    }

    private void ApplyCover()
    {
        // The cover catches raycasts from the start of its fade, blocking input behind it.
        // RemoveCover clears this only after its own fade-out finishes.
        cover.raycastTarget = true;
        const float coverOpacityValue = 0.75f;
        // A 0.25 s fade to 75% alpha; its completion sends FINISHED, which starts the slide-in.
        LeanTween.alpha(cover.rectTransform, coverOpacityValue, 0.25f)
                  .setEase(LeanTweenType.easeInQuad)
                      .setOnComplete(delegate(){ fsm.SendEvent(FINISHED); });
    }

    private void RemoveCover()
    {
        LeanTween.alpha(cover.rectTransform, 0f, enterAndExitDuration)
            .setEase(LeanTweenType.easeInQuad)
                  .setOnComplete(delegate(){ cover.raycastTarget = false; });
    }

    private void Close(ISignalParameters parameters)
    {
        fsm.SendEvent(CLOSE);
    }

    private const string COVER  = "Cover";
    private const string CLOSE  = "Close";
    private const string FINISHED = "Finished";
    private const string SLIDE_OUT = "SlideOut";
}
} // namespace Game
