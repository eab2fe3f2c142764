/*
 * Runs the in-game menu. Opening it pauses the world and shows the in-game-only controls, unless
 * the OpenedFrom parameter is Title or GameSetup; closing it resumes the world. Both subscriptions
 * go through the required SignalIntegrityHandler rather than through direct listeners. The public
 * methods request a fade transition back to the title screen, or set and cycle the language by
 * dispatching CHANGE_LANGUAGE with an Index parameter.
 */
using UnityEngine;
using UnityEngine.UI;

using Common;
using Common.Signal;

namespace Game
{
[RequireComponent(typeof(SignalIntegrityHandler))]
internal class GameMenuHandler: MonoBehaviour
{
    [SerializeField]
    private Dropdown languageDropdown;
    [SerializeField]
    private GameObject[] inGameControls;

    private SignalIntegrityHandler integrity;

    private void Awake()
    {
        Assertion.AssertNotNull(languageDropdown);
        
        integrity = GetComponent<SignalIntegrityHandler>();
        Assertion.AssertNotNull(integrity);
        Assertion.AssertNotNull(languageLabel);
        
        integrity.Add(GameSignals.OPEN_GAME_MENU, OnOpen);
        integrity.Add(GameSignals.CLOSE_GAME_MENU, OnClose);
    }

    private void OnOpen(ISignalParameters parameters)
    {
        GameSignals.PAUSE_WORLD.Dispatch();
        SetActiveInGameControls(true);
        // Controls are shown first, then hidden again when the menu is opened from the title or
        // setup screen. A null or missing OpenedFrom keeps them visible, and Equals is called on
        // the constants so a null value simply does not match.
        if(parameters != null && parameters.HasParameter(OPENED_FROM_KEY)) {
            string openedFrom = parameters.GetParameter(OPENED_FROM_KEY) as string;
            if(TITLE.Equals(openedFrom) || GAME_SETUP.Equals(openedFrom)) {
                SetActiveInGameControls(false);
            }
        }
    }

    private void SetActiveInGameControls(bool active)
    {
        for(int i = 0; i < inGameControls.Length; ++i) {
            inGameControls[i].SetActive(active);
        }
    }

    private void OnClose(ISignalParameters parameters)
    {
        GameSignals.RESUME_WORLD.Dispatch();    
    }

    public void OpenMainMenu()
    {
        // Closing the menu first dispatches CLOSE_GAME_MENU, which resumes the world. The shared
        // transition signal is then cleared and given only a TransitionAction, so the fade has no
        // finish action.
        GameSignals.CLOSE_GAME_MENU.Dispatch();

        Signal transition = GameSignals.REQUEST_SCENE_TRANSITION;
        transition.ClearParameters();
        transition.AddParameter(TRANSITION_ACTION_KEY, new System.Action(TransitionAction));
        transition.Dispatch();
    }

    private void TransitionAction()
    {
        GameSignals.OPEN_TITLE_SCREEN.Dispatch();
    }

    /// <summary>
    /// This setter only forwards the given index. Unlike NextLanguage and PreviousLanguage, it
    /// leaves languageIndex and languageLabel unchanged.
    /// </summary>
    public int LanguageValue
    {
        set
        {
            Signal changeLanguage = GameSignals.CHANGE_LANGUAGE;
            changeLanguage.ClearParameters();
            changeLanguage.AddParameter(INDEX_KEY, value);
            changeLanguage.Dispatch();
        }
    }

    public void NextLanguage()
    {
        // Wraps forward: with three languages, index 2 becomes 3, which is reset to 0.
        languageIndex++;
        if(languageIndex >= languages.Length) {
            languageIndex = 0;
        }
        languageLabel.text = languages[languageIndex];

        Signal changeLanguage = GameSignals.CHANGE_LANGUAGE;
        changeLanguage.ClearParameters();
        changeLanguage.AddParameter(INDEX_KEY, languageIndex);
        changeLanguage.Dispatch();
    }

    public void PreviousLanguage()
    {
        // Wraps backward: from 0 the index becomes -1, which is set to languages.Length-1, so 2
        // for three languages.
        languageIndex--;
        if(languageIndex < 0) {
            languageIndex = languages.Length-1;
        }
        languageLabel.text = languages[languageIndex];

        Signal changeLanguage = GameSignals.CHANGE_LANGUAGE;
        changeLanguage.ClearParameters();
        changeLanguage.AddParameter(INDEX_KEY, languageIndex);
        changeLanguage.Dispatch();
    }

    /// <summary>
    /// Starts at 0 and changes only through NextLanguage and PreviousLanguage, which use it to pick
    /// the label text.
    /// </summary>
    private int languageIndex;
    [SerializeField]
    private string[] languages;
    [SerializeField]
    private Text languageLabel;

    private const string TITLE      = "Title";
    private const string GAME_SETUP = "GameSetup";

    private const string OPENED_FROM_KEY       = "OpenedFrom";
    private const string TRANSITION_ACTION_KEY = "TransitionAction";
    private const string INDEX_KEY             = "Index";
}
} // namespace Game
