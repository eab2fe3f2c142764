using UnityEngine;
using UnityEngine.UI;

public class ScandalNotificationOpenerViewViewBase : ScandalNotificationViewBase
{
  /// <summary>
  /// Resolves ScandalNotificationController rather than the NotificationCenterController used by
  /// the list view.
  /// </summary>
  public override ViewModel CreateModel()
  {
    ScandalNotificationController service = GameManager.Container.Resolve<ScandalNotificationController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
