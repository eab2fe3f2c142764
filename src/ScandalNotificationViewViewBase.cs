/*
 * Requests a view model from the resolved NotificationCenterController. Unless its flag is off, it
 * passes each ScandalNotificationViewModel added to or removed from the Scandals collection to an
 * empty virtual hook that subclasses override.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScandalNotificationViewViewBase : NotificationCenterViewBase
{
  /// <summary>
  /// This flag is serialized but hidden from the Inspector. When it is false, Bind returns after
  /// the base bindings and neither hook is called.
  /// </summary>
  [HideInInspector]
  [UFToggleGroup("Scandals")]
  public bool _BindScandals = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<NotificationCenterController>(null, false));
  }

  public virtual void ScandalsAdded(ScandalNotificationViewModel item)
  {
  }

  public virtual void ScandalsRemoved(ScandalNotificationViewModel item)
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (!this._BindScandals)
      return;
    ViewBindings.BindCollection<ScandalNotificationViewModel>(this, NotificationCenter._ScandalsProperty, new System.Action<ScandalNotificationViewModel>(this.ScandalsAdded), new System.Action<ScandalNotificationViewModel>(this.ScandalsRemoved));
  }
}
