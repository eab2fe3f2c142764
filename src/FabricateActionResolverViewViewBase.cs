/*
 * Gets its view model through the resolved FabricateController, and Bind adds nothing beyond the
 * base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class FabricateActionResolverViewViewBase : FabricateViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<FabricateController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
