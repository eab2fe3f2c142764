/*
 * Gets its view model through the resolved GiftController, and Bind adds nothing beyond the base
 * bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiftActionResolverViewViewBase : GiftViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<GiftController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
