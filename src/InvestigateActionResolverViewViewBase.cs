/*
 * Gets its view model through the resolved InvestigateController and adds no bindings beyond the
 * base ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class InvestigateActionResolverViewViewBase : InvestigateViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<InvestigateController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
