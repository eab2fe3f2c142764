/*
 * Requests a view model from the resolved StaffSelectionManagerController. Per serialized flag, it
 * routes executions of the SelectStaff and SelectStaffSilently commands to empty virtual hooks,
 * and it does not bind the selected-staff property.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class StaffSelectionManagerHudViewViewBase : StaffSelectionManagerViewBase
{
  /// <summary>
  /// Both flags are serialized but hidden from the Inspector. Each false flag skips only its own
  /// command binding, and SelectStaff is bound before SelectStaffSilently.
  /// </summary>
  [UFToggleGroup("SelectStaff")]
  [HideInInspector]
  public bool _BindSelectStaff = true;
  [UFToggleGroup("SelectStaffSilently")]
  [HideInInspector]
  public bool _BindSelectStaffSilently = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<StaffSelectionManagerController>(null, false));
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
    if (this._BindSelectStaff)
      ViewBindings.BindCommandExecuted(this, StaffSelectionManager.SelectStaff, new System.Action(this.SelectStaffExecuted));
    if (!this._BindSelectStaffSilently)
      return;
    ViewBindings.BindCommandExecuted(this, StaffSelectionManager.SelectStaffSilently, new System.Action(this.SelectStaffSilentlyExecuted));
  }
}
