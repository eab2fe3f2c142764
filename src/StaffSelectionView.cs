/*
 * Shows and cycles the staff types in the first candidate's staff slots during setup.
 * SelectNextType steps a slot forward through the hired types, skipping any type already in use,
 * and applies the result through ChangeSelectedStaff. It then refreshes every label, and the
 * refresh dispatches STAFF_SELECTION_IN_SETUP_CHANGED.
 */
using System;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The player's staff slots: each hired slot takes a type no other slot has.
public class StaffSelectionView : StaffSelectionViewViewBase
{
    [SerializeField]
    private Text[] slotLabels;

    public override void Awake()
    {
        base.Awake();
        GameSignals.OPEN_PLATFORM_SELECTION_SETUP.AddListener(UpdateDisplay);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.OPEN_PLATFORM_SELECTION_SETUP.RemoveListener(UpdateDisplay);
    }

    // The setup's last screen shows the staff as they stand.
    private void UpdateDisplay(Common.Signal.ISignalParameters parameters)
    {
        // Labels are matched to slots by position, so StaffList needs at least as many entries as
        // slotLabels.
        for (int slot = 0; slot < slotLabels.Length; ++slot)
        {
            slotLabels[slot].text = Staff(slot).Type.ToString();
        }
        GameSignals.STAFF_SELECTION_IN_SETUP_CHANGED.Dispatch();
    }

    public void SelectNextType(int slot)
    {
        StaffType[] types = ModelCenterController.HIRED_STAFF_TYPES;
        int index = Array.IndexOf(types, Staff(slot).Type);
        // With hired types [A, B, C], a slot holding B, and C held by another slot, the index goes
        // from 1 to 2 (taken) to 0, giving A. A type outside the list gives IndexOf -1, so the
        // first step lands on 0.
        do
        {
            index = (index + 1) % types.Length;
        } while (IsTaken(types[index]));
        ExecuteChangeSelectedStaff(new SelectedStaffData { Index = slot, Type = types[index] });
        UpdateDisplay(null);
    }

    private StaffViewModel Staff(int slot)
    {
        return StaffSelection.CandidatesManager.Candidate1.StaffList[slot];
    }

    private bool IsTaken(StaffType type)
    {
        foreach (StaffViewModel staff in StaffSelection.CandidatesManager.Candidate1.StaffList)
        {
            if (staff.Type == type)
            {
                return true;
            }
        }
        return false;
    }
}
