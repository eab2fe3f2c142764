/*
 * Requests a view model from the resolved DonController. Each serialized flag controls whether
 * executions of the SetDistrict or the DoDon command are routed to an empty virtual hook that
 * subclasses override.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DonViewViewBase : DonViewBase
{
  [UFToggleGroup("DoDon")]
  [HideInInspector]
  public bool _BindDoDon = true;
  [UFToggleGroup("SetDistrict")]
  [HideInInspector]
  public bool _BindSetDistrict = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<DonController>(null, false));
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
    // SetDistrict is bound before DoDon. The DoDon binding sits behind an early return, so any
    // code added after it runs only when that flag is on.
    if (this._BindSetDistrict)
      ViewBindings.BindCommandExecuted(this, Don.SetDistrict, new System.Action(this.SetDistrictExecuted));
    if (!this._BindDoDon)
      return;
    ViewBindings.BindCommandExecuted(this, Don.DoDon, new System.Action(this.DoDonExecuted));
  }
}
