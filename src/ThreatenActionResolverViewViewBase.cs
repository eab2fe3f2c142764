/*
 * Gets its view model through the resolved TerrorizeController, and Bind adds nothing beyond the
 * base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThreatenActionResolverViewViewBase : TerrorizeViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<TerrorizeController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
