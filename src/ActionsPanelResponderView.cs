/*
 * Shows the selected staff member's name and one toggle per action it can take, hiding spare
 * toggles. A staff selection rebuilds the toggles and passes the staff to the actions manager,
 * while the reopen signal rebuilds them for the last selection.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The actions panel: the selected staff member and the actions it can take, one toggle each, open while the staff member can still act.
public class ActionsPanelResponderView : ActionsPanelResponderViewViewBase
{
    [SerializeField]
    private Text staffLabel;

    [SerializeField]
    private Toggle[] actionToggles;

    [SerializeField]
    private StaffActionsManagerViewViewBase staffActionsManager;

    /// <summary>
    /// Kept so Reopen can rebuild the toggles for the same staff; null empties the panel.
    /// </summary>
    private StaffViewModel selectedStaff;

    public override void Awake()
    {
        base.Awake();
        GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.AddListener(Reopen);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.RemoveListener(Reopen);
    }

    public override void SelectedStaffChanged(StaffViewModel staff)
    {
        selectedStaff = staff;
        ShowActions(staff);
        // On null the panel is only emptied, and the manager keeps its earlier staff.
        if (staff != null)
        {
            staffActionsManager.ExecuteSetStaff(staff);
        }
    }

    private void ShowActions(StaffViewModel staff)
    {
        // No staff gives no actions, which hides every toggle.
        string[] actions = staff == null ? new string[0] : StaffActionsManagerController.ResolveActions(staff);
        staffLabel.text = staff == null ? null : staff.Name;
        for (int i = 0; i < actionToggles.Length; ++i)
        {
            // Every toggle is reset to off so none stays on from the last staff; with 3 actions
            // and 5 toggles, toggles 0–2 show and 3–4 hide.
            actionToggles[i].isOn = false;
            actionToggles[i].gameObject.SetActive(i < actions.Length);
            actionToggles[i].GetComponent<Text>().text = i < actions.Length ? actions[i] : null;
            if (i < actions.Length)
            {
                actionToggles[i].GetComponent<StaffActionToggleDisplay>().SetAction(actions[i], staff);
                // A move is made on the map; every other action once a command.
                actionToggles[i].interactable = actions[i] == "Move" ? staff.CanMove() : staff.CanExecuteActions();
            }
        }
    }

    private void Reopen(ISignalParameters parameters)
    {
        ShowActions(selectedStaff);
    }
}
