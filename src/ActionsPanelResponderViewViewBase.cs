/*
 * Binds a staff-selection view to the view model it requests from the
 * StaffSelectionManagerController resolved out of GameManager.Container. It forwards changes of
 * the selected StaffViewModel and executions of the SelectStaff and SelectStaffSilently commands
 * to empty virtual hooks that subclasses override.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ActionsPanelResponderViewViewBase : StaffSelectionManagerViewBase
{
  /// <summary>
  /// Each of the three flags is public and serialized but hidden from the Inspector by
  /// HideInInspector. Bind reads the flags when it runs, and a flag set false skips only its own
  /// binding.
  /// </summary>
  [UFToggleGroup("SelectedStaff")]
  [HideInInspector]
  public bool _BindSelectedStaff = true;
  [UFToggleGroup("SelectStaff")]
  [HideInInspector]
  public bool _BindSelectStaff = true;
  [HideInInspector]
  [UFToggleGroup("SelectStaffSilently")]
  public bool _BindSelectStaffSilently = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<StaffSelectionManagerController>(null, false));
  }

  public virtual void SelectedStaffChanged(StaffViewModel value)
  {
  }

  public virtual void SelectStaffExecuted()
  {
  }

  public virtual void SelectStaffSilentlyExecuted()
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (this._BindSelectedStaff)
      ViewBindings.BindProperty<StaffViewModel>(this, StaffSelectionManager._SelectedStaffProperty, new System.Action<StaffViewModel>(this.SelectedStaffChanged), true);
    if (this._BindSelectStaff)
      ViewBindings.BindCommandExecuted(this, StaffSelectionManager.SelectStaff, new System.Action(this.SelectStaffExecuted));
    if (!this._BindSelectStaffSilently)
      return;
    ViewBindings.BindCommandExecuted(this, StaffSelectionManager.SelectStaffSilently, new System.Action(this.SelectStaffSilentlyExecuted));
  }
}
