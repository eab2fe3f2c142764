/*
 * Requests a view model from the resolved DistrictController. Unless its flag is off, it passes
 * changes of the district's LastUpdatedPatron string to an empty virtual hook.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PatronOverlayViewViewBase : DistrictViewBase
{
  [HideInInspector]
  [UFToggleGroup("LastUpdatedPatron")]
  [UFRequireInstanceMethod("LastUpdatedPatronChanged")]
  public bool _BindLastUpdatedPatron = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<DistrictController>(null, false));
  }

  public virtual void LastUpdatedPatronChanged(string value)
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (!this._BindLastUpdatedPatron)
      return;
    // Bind reads the property through this.District, so that reference must be non-null by the
    // time Bind runs.
    ViewBindings.BindProperty<string>(this, this.District._LastUpdatedPatronProperty, new System.Action<string>(this.LastUpdatedPatronChanged), true);
  }
}
