/*
 * Gets its view model through the resolved RaiseFundsController and adds no bindings beyond the
 * base ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaiseFundsActionResolverViewViewBase : RaiseFundsViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<RaiseFundsController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
