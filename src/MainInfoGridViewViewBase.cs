/*
 * Requests a view model from the resolved DistrictsManagerController. Unless its flag is off, it
 * passes each DistrictViewModel added to or removed from CurrentMapDistricts to an empty virtual
 * hook that subclasses override.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainInfoGridViewViewBase : DistrictsManagerViewBase
{
  /// <summary>
  /// This flag is serialized but hidden from the Inspector. When it is false, Bind stops after the
  /// base bindings.
  /// </summary>
  [HideInInspector]
  [UFToggleGroup("CurrentMapDistricts")]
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
