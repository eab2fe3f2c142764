using System;
using UnityEngine;
using UnityEngine.UI;

public class StaffSelectionManagerHudViewViewBase : StaffSelectionManagerViewBase
{
  /// <summary>
  /// SelectStaff and SelectStaffSilently are separate commands with separate toggles, so turning
  /// one off leaves the other bound.
  /// </summary>
  [UFToggleGroup("SelectStaff")]
  [HideInInspector]
  public bool _BindSelectStaff = true;
  [UFToggleGroup("SelectStaffSilently")]
  [HideInInspector]
  public bool _BindSelectStaffSilently = true;

  public override ViewModel CreateModel()
  {
    StaffSelectionManagerController service = GameManager.Container.Resolve<StaffSelectionManagerController>((string) null, false);
    return this.RequestViewModel((Controller) service);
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
    // SelectStaff is bound first, then SelectStaffSilently, and both come after the base bindings.
    if (this._BindSelectStaff)
      ViewBindings.BindCommandExecuted((IBindable) this, (ICommand) StaffSelectionManager.SelectStaff, new System.Action(this.SelectStaffExecuted));
    if (!this._BindSelectStaffSilently)
      return;
    ViewBindings.BindCommandExecuted((IBindable) this, (ICommand) StaffSelectionManager.SelectStaffSilently, new System.Action(this.SelectStaffSilentlyExecuted));
  }
}
