using System;
using UnityEngine;
using UnityEngine.UI;

public class DonViewViewBase : DonViewBase
{
  /// <summary>
  /// Both flags default to true, and SetDistrict is bound before DoDon.
  /// </summary>
  [UFToggleGroup("DoDon")]
  [HideInInspector]
  public bool _BindDoDon = true;
  [UFToggleGroup("SetDistrict")]
  [HideInInspector]
  public bool _BindSetDistrict = true;

  public override ViewModel CreateModel()
  {
    DonController service = GameManager.Container.Resolve<DonController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public virtual void SetDistrictExecuted()
  {
  }

  public virtual void DoDonExecuted()
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (this._BindSetDistrict)
      ViewBindings.BindCommandExecuted((IBindable) this, (ICommand) Don.SetDistrict, new System.Action(this.SetDistrictExecuted));
    // An early return ends Bind here, so bindings appended below it run only while DoDon is bound.
    if (!this._BindDoDon)
      return;
    ViewBindings.BindCommandExecuted((IBindable) this, (ICommand) Don.DoDon, new System.Action(this.DoDonExecuted));
  }
}
