/*
 * Keeps the main HUD's top strip and info toggles in step with game signals. Finishing setup and
 * opening the info grid refresh both candidates' avatars and hover names, the undecided label and
 * the overall reputation, while a reputation change refreshes only the reputation. Other signals
 * switch the info toggles off, set whether the selectables are interactable, show the view roots
 * at setup and hide them on election day, and lock the save/load button in tutorial mode. Every
 * listener added in Awake is removed in OnDestroy, so the two lists must be changed together.
 */
using UnityEngine;
using UnityEngine.UI;
using Game;
using Common;
using Common.Signal;

public class MainInfoHudView : MainInfoHudViewViewBase {
    [SerializeField]
    private GameObject[] viewRoots;
    [SerializeField]
    private ToggleGroup infoToggleGroup;
    [SerializeField]
    private Selectable[] selectables;
    [SerializeField]
    private Image[] candidateAvatarIcons;
    [SerializeField]
    private OverallReputationDisplay overallReputationDisplay;
    [SerializeField]
    private HoverTextDispatcher[] candidateHoverText;
    [SerializeField]
    private HoverTextDispatcher undecidedHoverText;
    [SerializeField]
    private Button saveLoadButton;

    public override void Awake() {
        base.Awake();

        Assertion.Assert(viewRoots.Length > 0);
        Assertion.AssertNotNull(infoToggleGroup);
        Assertion.Assert(selectables.Length > 0);
        // Exactly two entries each, because index 0 belongs to Candidate1 and index 1 to
        // Candidate2 in UpdateCandidateDisplays.
        Assertion.Assert(candidateAvatarIcons.Length == 2);
        Assertion.Assert(candidateHoverText.Length == 2);
        Assertion.AssertNotNull(undecidedHoverText);
        Assertion.AssertNotNull(overallReputationDisplay);

        // OPEN_MAIN_INFO_GRID and GAME_SETUP_FINISHED share UpdateDisplay, so both run the full
        // top-part refresh.
        GameSignals.OPEN_MAIN_INFO_GRID.AddListener(UpdateDisplay);
        GameSignals.REPUTATION_CHANGED.AddListener(UpdateDisplayByRate);
        GameSignals.GAME_SETUP_FINISHED.AddListener(UpdateDisplay);
        GameSignals.END_TURN_REQUESTED.AddListener(OnEndTurnRequested);
        GameSignals.TOGGLE_OFF_ALL_INFO.AddListener(ToggleOffAllInfo);
        GameSignals.ENABLE_ALL_INFO.AddListener(EnableToggles);
        GameSignals.DISABLE_ALL_INFO.AddListener(DisableToggles);
        GameSignals.BEGIN_SETUP.AddListener(OnBeginSetup);
        GameSignals.ELECTION_DAY.AddListener(OnElectionDay);
        GameSignals.ENABLE_TUTORIAL_MODE.AddListener(DisableSaveLoadButton);
        GameSignals.ENABLE_NORMAL_MODE.AddListener(EnableSaveLoadButton);
    }

    public override void OnDestroy() {
        base.OnDestroy();
        
        GameSignals.OPEN_MAIN_INFO_GRID.RemoveListener(UpdateDisplay);
        GameSignals.REPUTATION_CHANGED.RemoveListener(UpdateDisplayByRate);
        GameSignals.GAME_SETUP_FINISHED.RemoveListener(UpdateDisplay);
        GameSignals.END_TURN_REQUESTED.RemoveListener(OnEndTurnRequested);
        GameSignals.TOGGLE_OFF_ALL_INFO.RemoveListener(ToggleOffAllInfo);
        GameSignals.ENABLE_ALL_INFO.RemoveListener(EnableToggles);
        GameSignals.DISABLE_ALL_INFO.RemoveListener(DisableToggles);
        GameSignals.BEGIN_SETUP.RemoveListener(OnBeginSetup);
        GameSignals.ELECTION_DAY.RemoveListener(OnElectionDay);
        GameSignals.ENABLE_TUTORIAL_MODE.RemoveListener(DisableSaveLoadButton);
        GameSignals.ENABLE_NORMAL_MODE.RemoveListener(EnableSaveLoadButton);
    }

//********LISTENERS ********************************************
    private void UpdateDisplay(ISignalParameters parameters) {
        UpdateTopPart();
    }

    /// <summary>
    /// REPUTATION_CHANGED updates only the reputation display, by rate, and leaves the candidate
    /// icons and names as they are.
    /// </summary>
    private void UpdateDisplayByRate(ISignalParameters parameters) 
    {
        overallReputationDisplay.UpdateDisplayByRate();
    }

//******** HANDLERS ********************************************
    private void UpdateTopPart() 
    {    
       // Refreshes every element of the top strip from current model data, and is reached only
       // through UpdateDisplay.
       UpdateCandidateDisplays();
       UpdateUndecidedTextDisplay(undecidedHoverText);
       overallReputationDisplay.UpdateDisplay();
    }

    private void UpdateCandidateDisplays() 
    {
        // Both candidates are read from ModelCenter on each refresh, so the HUD picks up any
        // change made to them since the last signal.
        CandidateViewModel candidate1 = ModelCenter.CandidatesManager.Candidate1;
        CandidateViewModel candidate2 = ModelCenter.CandidatesManager.Candidate2;
        UpdateCandidateDisplay(candidate1, candidateAvatarIcons[0]);
        UpdateCandidateDisplay(candidate2, candidateAvatarIcons[1]);

        UpdateCandidateTextDisplay(candidate1, candidateHoverText[0]);
        UpdateCandidateTextDisplay(candidate2, candidateHoverText[1]);
    }

    private void UpdateCandidateDisplay(CandidateViewModel candidate, Image avatar) 
    {
        // The sprite comes from SpritePool's GetSmallCharacterAvatarSprite resolver, keyed by the
        // candidate's avatar value.
        avatar.sprite = SpritePool.ResolveSprite("GetSmallCharacterAvatarSprite", candidate.CharacterAvatar);
    }    

    private void UpdateCandidateTextDisplay(CandidateViewModel candidate, HoverTextDispatcher hoverText) 
    {
        hoverText.ExplicitText = candidate.Name;
    }

    private void UpdateUndecidedTextDisplay(HoverTextDispatcher hoverText) 
    {
        // The label is translated on every refresh, so a language change appears the next time the
        // top part updates.
        string undecidedText = LocalizationCenter.GetTranslation("Undecided");
        hoverText.ExplicitText = undecidedText;
    }

//******** EVENT HANDLERS ***************************
    private void ToggleOffAllInfo(ISignalParameters parameters) 
    {
        infoToggleGroup.SetAllTogglesOff();
    }

    /// <summary>
    /// Ending a turn closes any open info panel, the same way TOGGLE_OFF_ALL_INFO does.
    /// </summary>
    private void OnEndTurnRequested(ISignalParameters parameters)
    {
        infoToggleGroup.SetAllTogglesOff();
    }

    private void EnableToggles(ISignalParameters parameters)
    {
        // This changes only whether the toggles can be clicked, and each toggle keeps its on/off
        // state.
        for (int i = 0; i < selectables.Length; i++) {
            selectables[i].interactable = true;
        }
    }

    private void DisableToggles(ISignalParameters parameters)
    {
        for (int i = 0; i < selectables.Length; i++) {
            selectables[i].interactable = false;
        }
    }

    private void OnBeginSetup(ISignalParameters parameters)
    {
        for (int i = 0; i < viewRoots.Length; i++) {
            // Shows the HUD roots again when a new setup begins, which undoes OnElectionDay.
            viewRoots[i].Activate();
        }

        //reset toggles to initial state during setup
        infoToggleGroup.SetAllTogglesOff();
    }

    private void OnElectionDay(ISignalParameters parameters) 
    {
        for (int i = 0; i < viewRoots.Length; i++) {
            // The roots stay hidden until the next BEGIN_SETUP.
            viewRoots[i].Deactivate();
        }
    }

    private void DisableSaveLoadButton(ISignalParameters parameters) 
    {
        // Tutorial mode blocks save/load, and ENABLE_NORMAL_MODE restores it.
        saveLoadButton.interactable = false;
    }

    private void EnableSaveLoadButton(ISignalParameters parameters) 
    {
        saveLoadButton.interactable = true;
    }
}
