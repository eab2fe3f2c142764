/*
 * Gets its view model through the resolved ExpelController, and Bind adds nothing beyond the base
 * bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExpelActionResolverViewViewBase : ExpelViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<ExpelController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
