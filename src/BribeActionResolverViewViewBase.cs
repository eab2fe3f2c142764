/*
 * Gets its view model through the resolved BribeController, and Bind adds nothing beyond the base
 * bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class BribeActionResolverViewViewBase : BribeViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<BribeController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
