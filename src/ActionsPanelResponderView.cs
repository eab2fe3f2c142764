using Game;
using UnityEngine;
using UnityEngine.UI;

// The actions panel: the selected staff member and the actions it can take, one toggle each.
public class ActionsPanelResponderView : ActionsPanelResponderViewViewBase
{
    [SerializeField]
    private Text staffLabel;

    [SerializeField]
    private Toggle[] actionToggles;

    [SerializeField]
    private StaffActionsManagerViewViewBase staffActionsManager;

    public override void SelectedStaffChanged(StaffViewModel staff)
    {
        string[] actions = staff == null ? new string[0] : StaffActionsManagerController.ResolveActions(staff);
        staffLabel.text = staff == null ? null : staff.Name;
        for (int i = 0; i < actionToggles.Length; ++i)
        {
            actionToggles[i].isOn = false;
            actionToggles[i].gameObject.SetActive(i < actions.Length);
            actionToggles[i].GetComponent<Text>().text = i < actions.Length ? actions[i] : null;
        }
        if (staff != null)
        {
            staffActionsManager.ExecuteSetStaff(staff);
        }
    }
}
