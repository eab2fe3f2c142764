/*
 * Requests a view model from the resolved StaffActionsManagerController. Unless its flag is off,
 * it routes executions of the SetStaff command to an empty virtual hook.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class StaffActionsManagerViewViewBase : StaffActionsManagerViewBase
{
  [UFToggleGroup("SetStaff")]
  [HideInInspector]
  public bool _BindSetStaff = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<StaffActionsManagerController>(null, false));
  }

  public virtual void SetStaffExecuted()
  {
  }

  public override void Bind()
  {
    base.Bind();
    // When the flag is false, Bind returns here and only the base bindings exist.
    if (!this._BindSetStaff)
      return;
    ViewBindings.BindCommandExecuted(this, StaffActionsManager.SetStaff, new System.Action(this.SetStaffExecuted));
  }
}
