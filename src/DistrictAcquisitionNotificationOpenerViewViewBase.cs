using UnityEngine;

public class DistrictAcquisitionNotificationOpenerViewViewBase : DistrictAcquisitionNotificationViewBase
{
  /// <summary>
  /// Resolves DistrictAcquisitionNotificationController, unlike the list view, which uses
  /// NotificationCenterController.
  /// </summary>
  public override ViewModel CreateModel()
  {
    DistrictAcquisitionNotificationController service = GameManager.Container.Resolve<DistrictAcquisitionNotificationController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
