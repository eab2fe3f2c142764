using UnityEngine;
using UnityEngine.UI;

public class FabricateActionResolverViewViewBase : FabricateViewBase
{
  /// <summary>
  /// Requests its model from FabricateController. Bind adds nothing to the base.
  /// </summary>
  public override ViewModel CreateModel()
  {
    FabricateController service = GameManager.Container.Resolve<FabricateController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
