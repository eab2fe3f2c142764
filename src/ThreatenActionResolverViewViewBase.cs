using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds on the terrorize view, so its model comes from TerrorizeController.
/// </summary>
public class ThreatenActionResolverViewViewBase : TerrorizeViewBase
{
  public override ViewModel CreateModel()
  {
    TerrorizeController service = GameManager.Container.Resolve<TerrorizeController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
