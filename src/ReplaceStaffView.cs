/*
 * Lets the current candidate, when not AI-controlled, replace one of its staff members for a fee.
 * Opening the panel fills the three staff displays, shows them and hides the main panel.
 * SelectStaff stores the chosen staff, opens the main panel and leaves only that staff's display
 * visible. The main panel compares the current staff with the one picked in newStaff and enables
 * Go only when the swap is allowed. ExecuteReplaceStaff plays a smoke effect on the staff's token,
 * applies the new data, charges the cost and closes the panel through CLOSE_REPLACE_STAFF_PANEL,
 * which, like a turn switch, hides everything.
 */
using Common.Query;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

public class ReplaceStaffView : ReplaceStaffViewViewBase
{
    /// <summary>
    /// Offset of the smoke effect from the staff token's transform.
    /// </summary>
    private static readonly Vector3 EFFECT_OFFSET = new Vector3(0.0f, 0.075f, -0.1f);
    /// <summary>
    /// Hover text id put on Go while a replacement is not allowed.
    /// </summary>
    private const string DISABLED_STAFF = "DisabledStaff";
    private const string SEPARATOR = " | ";
    /// <summary>
    /// Closing anchor tag; each bonus text is cut just after its first occurrence.
    /// </summary>
    private const string ENDER = "</a>";
    [SerializeField]
    private GameObject mainPanelRoot = null;
    [SerializeField]
    private ReplaceStaffDisplay[] replaceStaffDisplay = null;
    [SerializeField]
    private StaffTypeSelector newStaff = null;
    [SerializeField]
    private Text replacementCostLabel = null;
    [SerializeField]
    private Image currentStaffIcon = null;
    [SerializeField]
    private Text currentStaffNameLabel = null;
    [SerializeField]
    private Text currentStaffJobLabel = null;
    [SerializeField]
    private Text currentStaffBonusesLabel = null;
    [SerializeField]
    private Text currentStaffDescriptionLabel = null;
    [SerializeField]
    private Button goButton = null;
    /// <summary>
    /// The staff chosen by SelectStaff, null until a selection is made.
    /// </summary>
    private StaffViewModel currentStaff;

    public override void Awake()
    {
        base.Awake();
        // Exactly three displays, one per non-candidate staff member that UpdateDisplay fills.
        Assertion.Assert(replaceStaffDisplay.Length == 3);
        Assertion.AssertNotNull(newStaff);
        Assertion.AssertNotNull(replacementCostLabel);
        GameSignals.OPEN_REPLACE_STAFF_PANEL.AddListener(OnOpenReplaceStaffPanel);
        GameSignals.CLOSE_REPLACE_STAFF_PANEL.AddListener(OnCloseReplaceStaffPanel);
        GameSignals.SWITCH_TURN_EXECUTED.AddListener(OnSwitchTurn);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.OPEN_REPLACE_STAFF_PANEL.RemoveListener(OnOpenReplaceStaffPanel);
        GameSignals.CLOSE_REPLACE_STAFF_PANEL.RemoveListener(OnCloseReplaceStaffPanel);
        GameSignals.SWITCH_TURN_EXECUTED.RemoveListener(OnSwitchTurn);
    }

    private void OnOpenReplaceStaffPanel(ISignalParameters parameters)
    {
        UpdateDisplay();
        ShowReplaceStaffDisplays();
        HideMainPanel();
    }

    private void OnCloseReplaceStaffPanel(ISignalParameters parameters)
    {
        HideMainPanel();
        HideAllReplaceStaffDisplays();
    }

    private void OnSwitchTurn(ISignalParameters parameters)
    {
        HideMainPanel();
        HideAllReplaceStaffDisplays();
    }

    private void UpdateDisplay()
    {
        int index = 0;
        CandidatesManagerViewModel managerModel = CandidatesManager;

        // For an AI-controlled candidate nothing is filled, so the displays keep their earlier
        // contents.
        if (managerModel.CurrentCandidate.IsAiControlled())
        {
            return;
        }

        CandidateViewModel candidate = managerModel.CurrentCandidate;
        int count = candidate.StaffList.Count;
        // Staff of CANDIDATE type are skipped, and the display index counts only the others: with
        // StaffList [candidate, A, B, C], displays 0, 1 and 2 show A, B and C. More than three
        // other staff would run past the array.
        for (int staffIndex = 0; staffIndex < count; ++staffIndex)
        {
            StaffViewModel staff = candidate.StaffList[staffIndex];
            if (StaffTypes.CANDIDATE.Equals(staff.Type))
            {
                continue;
            }
            replaceStaffDisplay[index].UpdateDisplay(staff);
            ++index;
        }
    }

    public void SelectStaff(int index)
    {
        CandidateViewModel candidate = CandidatesManager.CurrentCandidate;
        // The index is into StaffList, candidate entry included, while HideReplaceStaffDisplays
        // keeps the display one below it visible; in the example above, choosing A at StaffList
        // index 1 keeps display 0.
        currentStaff = candidate.StaffList[index];
        ShowMainPanel();
        HideReplaceStaffDisplays(index);
    }

    public void CancelSelection()
    {
        HideMainPanel();
        ShowReplaceStaffDisplays();
    }

    private void UpdateMainPanelDisplay()
    {
        // Nothing is drawn until a new staff type is picked, and the current staff part also waits
        // for a selection.
        if (newStaff.SelectedStaffData == null)
        {
            return;
        }

        newStaff.UpdateDisplay();

        if (currentStaff == null)
        {
            return;
        }

        currentStaffIcon.sprite = SpritePool.ResolveSprite("GetCharacterAvatarSprite", currentStaff.CharacterAvatar);
        currentStaffNameLabel.text = currentStaff.Name;
        currentStaffJobLabel.text = currentStaff.Type.ToString();
        // Shows the daily salary as a negative funds amount, followed by the first two bonuses
        // from ConstructPenaltiesAndBonuses.
        currentStaffBonusesLabel.text = string.Format("-{0} <a name=\"Funds\"><quad class=\"funds\"></a> | {1}", Common.TextUtils.AsCommaSeparated(currentStaff.DailySalary), ConstructPenaltiesAndBonuses(currentStaff, 0, 2));
        currentStaffDescriptionLabel.text = currentStaff.LocalizedAbilityDescription;
        int cost = CandidatesManagerController.ResolveReplacementCost(currentStaff);
        replacementCostLabel.text = "<quad class=\"funds\"> " + Common.TextUtils.AsCommaSeparated(cost);
        UpdateGoButton();
    }

    private void UpdateGoButton()
    {
        int cost = CandidatesManagerController.ResolveReplacementCost(currentStaff);
        // Go needs funds for the cost and a staff member that is neither disabled nor still busy
        // with action turns. The button must carry a HoverTextDispatcher.
        bool canReplace = CandidatesManager.CurrentCandidate.CanAfford(cost) && currentStaff.DisableCount <= 0 && currentStaff.ActionTurnsCount <= 0;
        goButton.interactable = canReplace;
        var hoverTextDispatcher = goButton.GetComponent<HoverTextDispatcher>();
        Assertion.AssertNotNull(hoverTextDispatcher);
        hoverTextDispatcher.TextId = canReplace ? string.Empty : DISABLED_STAFF;
    }

    public void ExecuteReplaceStaff()
    {
        // The token view of the staff being replaced is fetched to anchor the smoke effect.
        var request = QuerySystem.Start("ResolveStaffTokenView");
        request.AddParameter("StaffViewModel", currentStaff);
        StaffTokenView tokenView = QuerySystem.Complete<StaffTokenView>(request);
        Signal playEffect = GameSignals.PLAY_ONE_SHOT_EFFECT;
        playEffect.ClearParameters();
        playEffect.AddParameter("Name", "BlockadeSmoke");
        playEffect.AddParameter("ParentTransform", tokenView.WorldTransform);
        playEffect.AddParameter("Offset", EFFECT_OFFSET);
        playEffect.Dispatch();
        StaffStaticData staffData = newStaff.SelectedStaffData;
        StaffController.SetStaffData(currentStaff, staffData, 0);
        currentStaff.Name = newStaff.SelectedStaffName;
        // The cost is resolved after SetStaffData has changed currentStaff; it is the one shown
        // before.
        int cost = CandidatesManagerController.ResolveReplacementCost(currentStaff);
        CandidatesManager.CurrentCandidate.Withdraw(cost);
        CandidatesManager.CurrentCandidate.ReplaceStaff(currentStaff);
        // The achievement tracking gets the new staff type. CLOSE_REPLACE_STAFF_PANEL also reaches
        // this view's own listener, which hides the displays.
        HideMainPanel();
        Signal trackStaffAchievement = GameSignals.TRACK_STAFF_ACHIEVEMENTS;
        trackStaffAchievement.ClearParameters();
        trackStaffAchievement.AddParameter("StaffType", newStaff.SelectedStaffData.Type);
        trackStaffAchievement.Dispatch();
        GameSignals.PROCESS_REPLACE_STAFF.Dispatch();
        GameSignals.CLOSE_REPLACE_STAFF_PANEL.Dispatch();
    }

    private void ShowReplaceStaffDisplays()
    {
        for (int index = 0; index < replaceStaffDisplay.Length; ++index)
        {
            replaceStaffDisplay[index].gameObject.SetActive(true);
        }
    }

    private void HideReplaceStaffDisplays(int index)
    {
        for (int i = 0; i < replaceStaffDisplay.Length; ++i)
        {
            replaceStaffDisplay[i].gameObject.SetActive(false);
        }

        replaceStaffDisplay[--index].gameObject.SetActive(true);
    }

    private void HideAllReplaceStaffDisplays()
    {
        for (int index = 0; index < replaceStaffDisplay.Length; ++index)
        {
            replaceStaffDisplay[index].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Public entry that refreshes the panel contents each time it is shown.
    /// </summary>
    public void ShowMainPanel()
    {
        mainPanelRoot.SetActive(true);
        UpdateMainPanelDisplay();
    }

    private void HideMainPanel()
    {
        mainPanelRoot.SetActive(false);
    }

    private string ConstructPenaltiesAndBonuses(StaffViewModel staff, int startingIndex, int itemsCount)
    {
        var stringBuilder = new System.Text.StringBuilder();
        var first = true;
        // A CANDIDATE-type staff shows the parent candidate's bonuses; others show their own.
        var bonuses = StaffTypes.CANDIDATE.Equals(staff.Type) ? staff.ParentCandidate.Bonuses : staff.Bonuses;
        for (int i = 0; i < itemsCount; ++i)
        {
            // Takes at most itemsCount entries from startingIndex and stops at the list end. With
            // one bonus, a start of 0 and a count of 2, the result is that single entry with no
            // separator.
            int index = startingIndex + i;
            if (index >= bonuses.Count)
            {
                return stringBuilder.ToString();
            }

            if (!first)
            {
                stringBuilder.Append(SEPARATOR);
            }

            CandidateBonusViewModel candidateBonusViewModel = bonuses[index];
            CandidateBonusData candidateBonusData = candidateBonusViewModel.Data;
            var bonusType = CandidateBonusType.Convert(candidateBonusData.Type);
            var text = bonusType.GenerateDisplay(candidateBonusData);
            var entry = text.Substring(0, text.IndexOf(ENDER) + ENDER.Length);
            stringBuilder.Append(entry);
            first = false;
        }
        return stringBuilder.ToString();
    }
}
