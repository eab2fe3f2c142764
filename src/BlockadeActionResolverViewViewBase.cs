/*
 * Gets its view model through the resolved BlockadeController, and Bind adds nothing beyond the
 * base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlockadeActionResolverViewViewBase : BlockadeViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<BlockadeController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
