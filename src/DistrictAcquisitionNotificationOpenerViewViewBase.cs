/*
 * Gets its view model through the resolved DistrictAcquisitionNotificationController and adds no
 * bindings beyond the base ones.
 */
using UnityEngine;

public class DistrictAcquisitionNotificationOpenerViewViewBase : DistrictAcquisitionNotificationViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<DistrictAcquisitionNotificationController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
