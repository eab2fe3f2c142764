/*
 * Gets its view model through the resolved ScandalNotificationController and adds no bindings
 * beyond the base ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScandalNotificationOpenerViewViewBase : ScandalNotificationViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<ScandalNotificationController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
