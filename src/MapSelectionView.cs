/*
 * Runs the map and starting-district step of game setup. It holds a map index, the district set
 * that index resolves to, a district index inside that set and that district's data, and
 * recomputes them in this order whenever the map or district changes. Each change refreshes the
 * panels and pushes the set and candidate 1's starting district through the inherited Execute
 * calls, and their Executed hooks rebroadcast the changes as signals. With content locking on, a
 * map gated by an unearned achievement is greyed out with its navigation disabled, and random
 * picks skip it.
 */
using UnityEngine;
using UnityEngine.UI;
using Common.Query;
using Common.Signal;
using Candlelight.UI;
using System.Linq;
using Game;
using Common;

public class MapSelectionView : MapSelectionViewViewBase 
{
    [SerializeField]
    private Text districtNameLabel;
    [SerializeField]
    private HyperText bonusLabel;
    [SerializeField]
    private HyperText populationLabel;
    [SerializeField]
    private Game.SimpleConcernDisplay[] concernDisplays;
    [SerializeField]
    private ConcernIconDisplay[] concernIconDisplays;
    [SerializeField]
    private PatronsToggleDisplay patronsDisplay;
    [SerializeField]
    private Text mapNameLabel;
    /// <summary>
    /// There is one selector per map, so this length is the map count, and selectedMapIndex indexes
    /// both this array and the district-set query.
    /// </summary>
    [SerializeField]
    private DistrictMapSelectorManager[] mapSelectors;
    [SerializeField]
    private Material colorOnly;

    [Header("UI to disable/enable for locked maps")]
    [SerializeField]
    private Button districtNext;
    [SerializeField]
    private Button districtPrev;
    [SerializeField]
    private Button nextButton;
    [SerializeField]
    private GameObject districtInfoRow;
    [SerializeField]
    private GameObject lockedTextRow;
    [SerializeField]
    private Text lockedText;

    /// <summary>
    /// Always set within 0..mapSelectors.Length - 1, by a random draw, a modulo or wrapping
    /// navigation.
    /// </summary>
    private int selectedMapIndex;
    private DistrictSetData currentDistrictSet;
    /// <summary>
    /// When the map changes, the clamp in ResolveCurrentDistrictSet pulls this index back inside
    /// the new set.
    /// </summary>
    private int selectedDistrictIndex;
    private DistrictData currentDistrictData;
    /// <summary>
    /// Set through ToggleUILock, it decides whether UpdateDistrictDisplay highlights the district
    /// or clears all highlighting.
    /// </summary>
    private bool isMapLocked;

    /// <summary>
    /// Switches the achievement-based map lock on or off, and while it is off every map counts as
    /// unlocked.
    /// </summary>
    private readonly BoolGameVariable ENABLE_CONTENT_LOCKING = new BoolGameVariable("EnableContentLocking");

    public override void Awake() 
    {
        base.Awake();

        Assertion.AssertNotNull(districtNameLabel);
        Assertion.AssertNotNull(bonusLabel);
        Assertion.AssertNotNull(populationLabel);
        // Two concern slots each, and UpdateDistrictDisplay fills them by concern position, so
        // each district is expected to have at most two concerns.
        Assertion.Assert(concernDisplays.Length == 2);
        Assertion.Assert(concernIconDisplays.Length == 2);
        Assertion.AssertNotNull(patronsDisplay);
        Assertion.AssertNotNull(mapNameLabel);
        Assertion.Assert(mapSelectors.Length > 0);
        Assertion.AssertNotNull(colorOnly);
        Assertion.AssertNotNull(districtNext);
        Assertion.AssertNotNull(districtPrev);
        Assertion.AssertNotNull(nextButton);
        Assertion.AssertNotNull(districtInfoRow);
        Assertion.AssertNotNull(lockedTextRow);
        Assertion.AssertNotNull(lockedText);

        GameSignals.OPEN_MAP_SELECTION_SETUP.AddListener(Open);
        GameSignals.CANDIDATES_INITIALIZED.AddListener(OnCandidatesInitialized);
        GameSignals.DISTRICTS_LOADED.AddListener(OnDistrictsLoaded);
        GameSignals.LANGUAGE_CHANGED.AddListener(OnLanguageChanged);
        GameSignals.CLEAR_SETUP_PANELS.AddListener(OnClearSetupPanels);
    }

    public override void OnDestroy() 
    {
        base.OnDestroy();

        GameSignals.OPEN_MAP_SELECTION_SETUP.RemoveListener(Open);
        GameSignals.CANDIDATES_INITIALIZED.RemoveListener(OnCandidatesInitialized);
        GameSignals.DISTRICTS_LOADED.RemoveListener(OnDistrictsLoaded);
        GameSignals.LANGUAGE_CHANGED.RemoveListener(OnLanguageChanged);
        GameSignals.CLEAR_SETUP_PANELS.RemoveListener(OnClearSetupPanels);
    }

//******** EVENT HANDLERS *************************************
    private void OnDistrictsLoaded(ISignalParameters parameters)
    {
        Prepare();
    }

    //selection order: map, then district
    private void OnCandidatesInitialized(ISignalParameters parameters) 
    {
        // A loaded game keeps its saved map and district instead of drawing new ones.
        bool isLoadingGame = QuerySystem.Query<bool>("IsLoadingGame");
        if(!isLoadingGame)
        {
            ResolveRandomMap();
            ResolveRandomDistrict();
        }
    }

    private void Open(ISignalParameters parameters)
    {
        // Re-sends the current choices when the panel opens, which relies on Prepare having
        // already set currentDistrictSet and currentDistrictData.
        ExecuteSetSelectedDistrictSet(currentDistrictSet.Id);
        ExecuteSetCandidate1StartingDistrict(currentDistrictData.Id);
    }

    private void Prepare() {
        bool isLoadingGame = QuerySystem.Query<bool>("IsLoadingGame");
        if(!isLoadingGame)
        {
            // The stored indexes are resolved first and are then replaced by a random map and a
            // district drawn from that map's set.
            ResolveCurrentDistrictSet();
            ResolveCurrentDistrict();
            ResolveRandomMap();
            ResolveRandomDistrict();
            UpdateMapDisplay();
            UpdateDistrictDisplay();
        }
    }

    private void ResolveCurrentDistrictSet() 
    {
        IQueryRequest request = QuerySystem.Start("GetDistrictSetDataAtIndex");
        request.AddParameter("Index", selectedMapIndex);
        // The set is fetched by index through the query system, and the clamp below pulls the
        // district index into it, so index 5 becomes 2 for a set of 3 districts.
        currentDistrictSet = QuerySystem.Complete<DistrictSetData>(request);
        //make sure data is legit when map change occurs
        selectedDistrictIndex = Mathf.Clamp(selectedDistrictIndex, 0, currentDistrictSet.Count - 1);
    }

    private void ResolveCurrentDistrict() 
    {
        // Must run after ResolveCurrentDistrictSet so that the index is valid for the set being
        // read.
        currentDistrictData = currentDistrictSet.GetAt(selectedDistrictIndex);
    }

    private void ResolveRandomMap() 
    {
        // Range with int arguments excludes the maximum, so the first pick falls in
        // 0..mapSelectors.Length - 1.
        int random = UnityEngine.Random.Range(0, mapSelectors.Length);

        //just resolve the random map
        if(!ENABLE_CONTENT_LOCKING.Value)
        {
            //first try, just go for it
            selectedMapIndex = random % mapSelectors.Length;
        }
        else //find one that's unlocked
        {
            DistrictSetData districtSetData = null;
            do 
            {
                // The modulo wraps the search past the last map: with 3 maps, a locked start at 2
                // moves on to 0 and then to 1.
                selectedMapIndex = random % mapSelectors.Length;
                IQueryRequest request = QuerySystem.Start("GetDistrictSetDataAtIndex");
                request.AddParameter("Index", selectedMapIndex);
                districtSetData = QuerySystem.Complete<DistrictSetData>(request);
                random++;
            }
            while(districtSetData.IsUnlockedWithAchievement && !CheckAchievementUnlock(districtSetData.AchievementName));
            // The chosen map is unlocked by the loop condition, and CheckMapLock in
            // DoSelectedMapChanged sets the flag again anyway.
            isMapLocked = false;
        }

        //either way, the map changed
        DoSelectedMapChanged();
    }

    private void ResolveRandomDistrict() 
    {
        // The district is drawn from the set chosen by ResolveRandomMap, so the map has to be
        // resolved first.
        int random = UnityEngine.Random.Range(0, currentDistrictSet.Count);
        SelectDistrict(random);
    }

    private void UpdateMapDisplay() 
    {   
        if(currentDistrictSet == null)
        {
            return;
        }

        mapNameLabel.text = currentDistrictSet.DisplayName;
        // Only the selected map's selector stays active.
        for(int i = 0; i < mapSelectors.Length; i++)
        {
            if(i == selectedMapIndex)
            {
                mapSelectors[i].gameObject.Activate();
            }
            else
            {
                mapSelectors[i].gameObject.Deactivate();
            }
        }

        Signal signal = GameSignals.CHANGE_SETUP_BACKGROUND;
        // The signal object is shared, so old parameters are cleared before the set Id is added as
        // Name.
        signal.ClearParameters();
        signal.AddParameter("Name", currentDistrictSet.Id);
        signal.Dispatch();
    }

    private void UpdateDistrictDisplay() 
    {
        if(currentDistrictData == null)
        {
            return;
        }

        // Population and concerns come from the district view model found by set and district Id,
        // while the name and bonus come from the static district data.
        DistrictViewModel model = ModelCenter.DistrictsManager.FindDistrict(currentDistrictSet.Id, currentDistrictData.Id);

        districtNameLabel.text = currentDistrictData.LocalizedDisplayName;
        populationLabel.text = model.Population.AsCommaSeparated();

        // Only the first bonus is shown, and ElementAt throws if the district has no bonuses.
        CandidateBonusData bonus = currentDistrictData.Bonuses.ElementAt(0);
        CandidateBonusType type = CandidateBonusType.Convert(bonus.Type);
        bonusLabel.text = type.GenerateDisplay(bonus);

        // Concern i fills display slot i.
        for(int i = 0; i < model.Concerns.Count; i++) 
        {
            ConcernViewModel concern = model.Concerns[i];
            concernDisplays[i].UpdateDisplay(concern.Name, concern.Value);
            concernIconDisplays[i].UpdateDisplay(concern.Name);
        }
        patronsDisplay.Init(model, ModelCenter.CandidatesManager.Candidate1.Identifier);

        // A locked map shows no highlighted district.
        if(!isMapLocked)
        {
            mapSelectors[selectedMapIndex].HighlightSingleDistrict(currentDistrictData.Id);
        }
        else
        {
            mapSelectors[selectedMapIndex].UnhighlightAll();
        }
    }

//******** WORKFLOW EVENTS ************************************
    private void OnLanguageChanged(ISignalParameters parameters)
    {
        UpdateMapDisplay();
        UpdateDistrictDisplay();
    }

    //API for District Selection
    public void SelectDistrict(string districtId) 
    {
        // Maps the Id to its position in the current set and then follows the same path as
        // selecting by index.
        selectedDistrictIndex = currentDistrictSet.ResolveIndex(districtId);
        UpdateSelectedDistrict();
    }

    private void SelectDistrict(int index) 
    {
        selectedDistrictIndex = index;
        UpdateSelectedDistrict();
    }

    public void DoNextDistrict() {
        // Wraps forward, so with 4 districts index 3 goes to 0.
        selectedDistrictIndex = (selectedDistrictIndex + 1) % currentDistrictSet.Count;
        UpdateSelectedDistrict();
    }

    public void DoPreviousDistrict() {
        int prev = selectedDistrictIndex - 1;
        // Wraps backward, so index 0 goes to Count - 1.
        selectedDistrictIndex = prev < 0 ? currentDistrictSet.Count - 1 : prev;
        UpdateSelectedDistrict();
    }

    private void UpdateSelectedDistrict() 
    {
        // Only candidate 1's starting district is pushed here, and the district set is left as it
        // is.
        ResolveCurrentDistrict();
        UpdateDistrictDisplay();
        ExecuteSetCandidate1StartingDistrict(currentDistrictData.Id);
    }

    public void DoNextMap() {
        // Wraps the same way as DoNextDistrict, but over mapSelectors.Length.
        selectedMapIndex = (selectedMapIndex + 1) % mapSelectors.Length;
        DoSelectedMapChanged();
    }

    public void DoPreviousMap() {
        int prev = selectedMapIndex - 1;
        selectedMapIndex = prev < 0 ? mapSelectors.Length - 1 : prev;
        DoSelectedMapChanged();
    }

    private void DoSelectedMapChanged() 
    {
        // The set is resolved before the district, because the district is read from that set. The
        // lock check comes before the district display, which reads it, and may disable the
        // navigation buttons.
        ResolveCurrentDistrictSet();
        ResolveCurrentDistrict();
        UpdateMapDisplay();
        CheckMapLock();
        UpdateDistrictDisplay();

        // Both values are pushed because the district was re-resolved inside the new set.
        ExecuteSetSelectedDistrictSet(currentDistrictSet.Id);
        ExecuteSetCandidate1StartingDistrict(currentDistrictData.Id);
    }

    private void CheckMapLock()
    {
        // A map is locked only when locking is on, the set is gated by an achievement, and that
        // achievement is not unlocked.
        if(ENABLE_CONTENT_LOCKING.Value && currentDistrictSet.IsUnlockedWithAchievement && !CheckAchievementUnlock(currentDistrictSet.AchievementName))
        {
            mapSelectors[selectedMapIndex].GreyOut(colorOnly);
            ToggleUILock(true);
        }
        else
        {
            mapSelectors[selectedMapIndex].UnGreyOut();
            ToggleUILock(false);
        }
    }

    private void ToggleUILock(bool isLocked)
    {
        isMapLocked = isLocked;
        bool value = !isLocked;
        // Locking disables district navigation and the next step, so a locked map can be browsed
        // but not confirmed.
        districtNext.interactable = value;
        districtPrev.interactable = value;
        nextButton.interactable = value;

        // The district info row and the locked-text row are always shown opposite to each other.
        districtInfoRow.SetActive(value);
        lockedTextRow.SetActive(isLocked);

        if(isLocked)
        {
            string lockedString = LocalizationCenter.GetTranslation("UnlockedWith");
            
            // The UnlockedWith translation is formatted with the achievement name as argument 0.
            lockedText.text = string.Format(lockedString, currentDistrictSet.AchievementName);
        }
    }

//******** API EVENT HANDLERS **************************
    public override void SetSelectedDistrictSetExecuted() 
    {
        // This hook is paired by name with ExecuteSetSelectedDistrictSet and rebroadcasts the set
        // change as SELECTED_DISTRICT_SET_CHANGED.
        GameSignals.SELECTED_DISTRICT_SET_CHANGED.Dispatch();
    }

    public override void SetCandidate1StartingDistrictExecuted() 
    {
        GameSignals.STARTING_DISTRICT_SELECTION_CHANGED.Dispatch();
    }

//******** USER ACTION HANDLERS ****************************
    public void DoNext() 
    {
        // Both values are re-resolved from the stored indexes before they are pushed as the final
        // choice.
        ResolveCurrentDistrictSet();
        ResolveCurrentDistrict();
        ExecuteSetCandidate1StartingDistrict(currentDistrictData.Id);
        ExecuteSetSelectedDistrictSet(currentDistrictSet.Id);
        // Closing this panel and then opening platform selection moves setup forward one step.
        GameSignals.CLOSE_MAP_SELECTION_SETUP.Dispatch();

        GameSignals.OPEN_PLATFORM_SELECTION_SETUP.Dispatch();
    }

    public void DoBack() 
    {
        GameSignals.CLOSE_MAP_SELECTION_SETUP.Dispatch();
        // Goes back one step, to candidate selection.
        GameSignals.OPEN_CANDIDATE_SELECTION_SETUP.Dispatch();
    }

    public void DoRandom() 
    {
        ResolveRandomMap();
        ResolveRandomDistrict();
        UpdateMapDisplay();
        UpdateDistrictDisplay();
    }

    private void OnClearSetupPanels(ISignalParameters parameters) 
    {
        // Only closes the panel, and the current selection is kept.
        GameSignals.CLOSE_MAP_SELECTION_SETUP.Dispatch();
    }

//******** CONTENT LOCK METHODS ******************

    private bool CheckAchievementUnlock(string achievementName)
    {
        // With locking off, every achievement counts as unlocked, so callers need no separate
        // check.
        if(!ENABLE_CONTENT_LOCKING.Value) 
        {
            return true;
        }

        bool found = false; 
        bool unlocked = false;

        ModelCollection<AchievementViewModel> achievements = Common.Query.QuerySystem.Query<ModelCollection<AchievementViewModel>>("GetAchievementViewModel");
        // A linear search by exact, case-sensitive name, where the first match wins.
        foreach(AchievementViewModel achievementModel in achievements) 
        {
            if(achievementModel.Name.Equals(achievementName)) 
            {
                unlocked = achievementModel.IsUnlocked;
                found = true;
                break;
            }
        }

        // If execution continues past the assertion, an unknown name returns false, so its map is
        // treated as locked.
        Assertion.Assert(found, "Achievement: " + achievementName + " not found! Perhaps a typo in the achievement name?");

        return unlocked;
    }
}
