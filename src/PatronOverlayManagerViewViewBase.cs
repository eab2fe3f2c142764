/*
 * Requests a view model from the DistrictsManagerController resolved out of GameManager.Container.
 * Unless its flag is off, it tracks CurrentMapDistricts by passing each added and removed
 * DistrictViewModel to empty virtual hooks that subclasses override.
 */
using UnityEngine;
using UnityEngine.UI;

public class PatronOverlayManagerViewViewBase : DistrictsManagerViewBase
{
  /// <summary>
  /// This flag is serialized but hidden from the Inspector. When it is false, Bind returns right
  /// after the base bindings and the hooks stay unbound.
  /// </summary>
  [UFToggleGroup("CurrentMapDistricts")]
  [HideInInspector]
  public bool _BindCurrentMapDistricts = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<DistrictsManagerController>(null, false));
  }

  public virtual void CurrentMapDistrictsAdded(DistrictViewModel item)
  {
  }

  public virtual void CurrentMapDistrictsRemoved(DistrictViewModel item)
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (!this._BindCurrentMapDistricts)
      return;
    ViewBindings.BindCollection<DistrictViewModel>(this, DistrictsManager._CurrentMapDistrictsProperty, new System.Action<DistrictViewModel>(this.CurrentMapDistrictsAdded), new System.Action<DistrictViewModel>(this.CurrentMapDistrictsRemoved));
  }
}
