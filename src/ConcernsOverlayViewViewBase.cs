/*
 * Requests a view model from the resolved DistrictController. Unless its flag is off, it passes
 * changes of the district's LastUpdatedConcern string to an empty virtual hook.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ConcernsOverlayViewViewBase : DistrictViewBase
{
  [UFToggleGroup("LastUpdatedConcern")]
  [UFRequireInstanceMethod("LastUpdatedConcernChanged")]
  [HideInInspector]
  public bool _BindLastUpdatedConcern = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<DistrictController>(null, false));
  }

  public virtual void LastUpdatedConcernChanged(string value)
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (!this._BindLastUpdatedConcern)
      return;
    // Bind reads the property through this.District, so that reference must be non-null by the
    // time Bind runs.
    ViewBindings.BindProperty<string>(this, this.District._LastUpdatedConcernProperty, new System.Action<string>(this.LastUpdatedConcernChanged), true);
  }
}
