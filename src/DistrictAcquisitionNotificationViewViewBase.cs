using UnityEngine;
using UnityEngine.UI;

public class DistrictAcquisitionNotificationViewViewBase : NotificationCenterViewBase
{
  /// <summary>
  /// Shares NotificationCenterController with the scandal list view but binds no collection.
  /// </summary>
  public override ViewModel CreateModel()
  {
    NotificationCenterController service = GameManager.Container.Resolve<NotificationCenterController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
