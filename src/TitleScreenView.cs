/*
 * Title screen view driven entirely by game signals, subscribed in Awake and unsubscribed in
 * OnDestroy. Opening removes the input cover and additively loads a mock game scene. Starting a
 * new game asks for a scene transition and passes StartGameTransitionAction to run as part of it.
 * That action resets state, unloads the district-set scene and the mock scene, then dispatches the
 * setup signals in a fixed order. Separate signals apply and remove the input cover, and closing
 * removes it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Common;
using Common.Signal;
using Game;

public class TitleScreenView : TitleScreenViewViewBase
{
    #region Constants

    /// <summary>
    /// Name of the scene loaded additively on open and unloaded when a game starts.
    /// </summary>
    public const string MOCK_GAME_SCENE = "TitleMockGame";

    #endregion

    [SerializeField]
    private GameObject inputCover;
    
    public override void Awake()
    {
        base.Awake();

        Assertion.AssertNotNull(inputCover);

        GameSignals.START_NEW_GAME.AddListener(DoStart);
        GameSignals.OPEN_TITLE_SCREEN.AddListener(OnOpen);
        GameSignals.CLOSE_TITLE_SCREEN.AddListener(OnClose);
        GameSignals.APPLY_TITLE_COVER.AddListener(ApplyInputCover);
        GameSignals.REMOVE_TITLE_COVER.AddListener(RemoveInputCover);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        GameSignals.START_NEW_GAME.RemoveListener(DoStart);
        GameSignals.OPEN_TITLE_SCREEN.RemoveListener(OnOpen);
        GameSignals.CLOSE_TITLE_SCREEN.RemoveListener(OnClose);
        GameSignals.APPLY_TITLE_COVER.RemoveListener(ApplyInputCover);
        GameSignals.REMOVE_TITLE_COVER.RemoveListener(RemoveInputCover);
    }

    private void DoStart(ISignalParameters parameters)
    {
        var signal = GameSignals.REQUEST_SCENE_TRANSITION;
        // The signal object is shared, so earlier parameters are cleared before this dispatch.
        signal.ClearParameters();
        // The cast turns the method group into a delegate value so it can be stored as a
        // parameter.
        signal.AddParameter("TransitionAction", (System.Action)StartGameTransitionAction);
        signal.Dispatch();
    }

    private void StartGameTransitionAction()
    {
        ExecuteReset();

        // Skipped when no district-set scene name is stored.
        if (!string.IsNullOrEmpty(ModelCenter.DistrictsManager.SelectedDistrictSet))
        {
            SceneManager.UnloadScene(ModelCenter.DistrictsManager.SelectedDistrictSet);
        }

        SceneManager.UnloadScene(MOCK_GAME_SCENE);

        // Order matters: BEGIN_SETUP lets the overlay manager reset its population bounds,
        // CLOSE_TITLE_SCREEN makes OnClose drop the cover, and START_UI_SETUP lets the funds
        // selector pick its default.
        GameSignals.BEGIN_SETUP.Dispatch();
        GameSignals.CLEAR_SETUP_PANELS.Dispatch();
        GameSignals.CLOSE_TITLE_SCREEN.Dispatch();
        GameSignals.START_UI_SETUP.Dispatch();
    }

    private void OnOpen(ISignalParameters parameters)
    {
        inputCover.Deactivate();
        SceneManager.LoadScene(MOCK_GAME_SCENE, LoadSceneMode.Additive);
    }

    private void ApplyInputCover(ISignalParameters parameters)
    {
        inputCover.Activate();
    }

    private void RemoveInputCover(ISignalParameters parameters)
    {
        inputCover.Deactivate();
    }

    private void OnClose(ISignalParameters parameters)
    {
        inputCover.Deactivate();
    }
}
