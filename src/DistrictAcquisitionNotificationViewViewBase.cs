/*
 * Gets its view model through the resolved NotificationCenterController and adds no bindings
 * beyond the base ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistrictAcquisitionNotificationViewViewBase : NotificationCenterViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<NotificationCenterController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
