/*
 * Gets its view model through the resolved SettleController, and Bind adds nothing beyond the base
 * bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettleActionResolverViewViewBase : SettleViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<SettleController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
