/*
 * Gets its view model through the resolved MoveController, and Bind adds nothing beyond the base
 * bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExtraMoveActionResolverViewViewBase : MoveViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<MoveController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
