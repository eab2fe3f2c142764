/*
 * Requests a view model from the resolved DistrictController. Unless its flag is off, it forwards
 * changes of the district's int ReputationChangedSignal property to an empty virtual hook that
 * subclasses override.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ReputationOverlayViewViewBase : DistrictViewBase
{
  [UFRequireInstanceMethod("ReputationChangedSignalChanged")]
  [UFToggleGroup("ReputationChangedSignal")]
  [HideInInspector]
  public bool _BindReputationChangedSignal = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<DistrictController>(null, false));
  }

  public virtual void ReputationChangedSignalChanged(int value)
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (!this._BindReputationChangedSignal)
      return;
    // The property is reached through this.District, so that reference must be non-null when Bind
    // runs.
    ViewBindings.BindProperty<int>(this, this.District._ReputationChangedSignalProperty, new System.Action<int>(this.ReputationChangedSignalChanged), true);
  }
}
